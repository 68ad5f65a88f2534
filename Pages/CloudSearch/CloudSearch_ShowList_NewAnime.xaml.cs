#pragma warning disable 1591

namespace DalbeDor.Pages.CloudSearch
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.ComponentModel.Composition;

    [Export]
    [Content("CloudSearch_ShowList_NewAnime")]
    public partial class CloudSearch_ShowList_NewAnime : UserControl, FirstFloor.ModernUI.Windows.IContent
    {
        /// <summary>
        /// InitializeComponent assigns the named textBlock fields. They are null until it runs, and
        /// OnNavigatedTo reads them.
        /// </summary>
        public CloudSearch_ShowList_NewAnime()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Required by IContent. This page does nothing on fragment navigation, on leaving or on a
        /// leave request, and never cancels one.
        /// </summary>
        public void OnFragmentNavigation(FirstFloor.ModernUI.Windows.Navigation.FragmentNavigationEventArgs e)
        {

        }

        public void OnNavigatedFrom(FirstFloor.ModernUI.Windows.Navigation.NavigationEventArgs e)
        {

        }

        /// <summary>
        /// ModernUI calls this each time the page is shown, on the same page instance, so the mark
        /// left by an earlier day is cleared before today's is set.
        /// </summary>
        public void OnNavigatedTo(FirstFloor.ModernUI.Windows.Navigation.NavigationEventArgs e)
        {
            // The array lists all seven labels, so no day can keep an old mark. For example, if
            // the page is shown on a Monday and again on a Tuesday, the loop turns "星期一（今日）" back
            // into "星期一" and drops its red color before Tuesday's label is marked.
            foreach (TextBlock textBlock_Day in new TextBlock[] { textBlock_Monday, textBlock_Tuesday, textBlock_Wednesday, textBlock_Thursday, textBlock_Friday, textBlock_Saturday, textBlock_Sunday })
            {
                // ClearValue removes the local value set by the switch below rather than assigning
                // a fixed color, so the label falls back to whatever its XAML or styles provide.
                textBlock_Day.ClearValue(TextBlock.ForegroundProperty);
                // Replace removes every copy of the marker and leaves a label without it
                // unchanged, so running this on an unmarked label is harmless.
                textBlock_Day.Text = textBlock_Day.Text.Replace("（今日）", "");
            }
            // DateTime.Now is local time, so the marked day follows the machine's clock and time
            // zone when the page is shown, not when it was built.
            switch (DateTime.Now.DayOfWeek)
            {
                // Each case writes exactly the marker string that the reset loop strips. If the
                // two ever differ, the suffix would pile up or linger on a past day.
                case DayOfWeek.Monday:
                    // Setting Foreground locally takes precedence over any style value until the
                    // next navigation clears it again.
                    textBlock_Monday.Foreground = Brushes.Red;
                    // The new text overwrites the XAML label, so it must repeat the day name
                    // before the today marker.
                    textBlock_Monday.Text = "星期一（今日）";
                    break;
                case DayOfWeek.Tuesday:
                    textBlock_Tuesday.Foreground = Brushes.Red;
                    textBlock_Tuesday.Text = "星期二（今日）";
                    break;
                case DayOfWeek.Wednesday:
                    textBlock_Wednesday.Foreground = Brushes.Red;
                    textBlock_Wednesday.Text = "星期三（今日）";
                    break;
                case DayOfWeek.Thursday:
                    textBlock_Thursday.Foreground = Brushes.Red;
                    textBlock_Thursday.Text = "星期四（今日）";
                    break;
                case DayOfWeek.Friday:
                    textBlock_Friday.Foreground = Brushes.Red;
                    textBlock_Friday.Text = "星期五（今日）";
                    break;
                case DayOfWeek.Saturday:
                    textBlock_Saturday.Foreground = Brushes.Red;
                    textBlock_Saturday.Text = "星期六（今日）";
                    break;
                case DayOfWeek.Sunday:
                    // Sunday is the first value of the DayOfWeek enum but comes last in the reset
                    // array. The switch matches by name, so the order of the cases and of the
                    // array does not matter.
                    textBlock_Sunday.Foreground = Brushes.Red;
                    textBlock_Sunday.Text = "星期日（今日）";
                    break;
                // DateTime.DayOfWeek returns only the seven named values, so this branch never
                // runs.
                default:
                    break;
            }
        }

        public void OnNavigatingFrom(FirstFloor.ModernUI.Windows.Navigation.NavigatingCancelEventArgs e)
        {

        }

        /// <summary>
        /// Shared by every copy handler and kept per page instance, so the first copy from any
        /// button suppresses the notice for all the others. Only a newly created page shows it
        /// again.
        /// </summary>
        private bool flag_showMessageBox = true;
        /// <summary>
        /// This handler, Button_Click_1 and Button_Click_2 show the notice with no caption. The
        /// later handlers title it 注意.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The copied text is a literal that repeats the button's Content in the XAML, so
            // renaming a show means editing both. The copy runs before the notice check, so every
            // click copies. If SetText throws, neither the notice nor the flag change happens.
            Clipboard.SetText("甜蜜稻妻");
            // The check runs after the copy, so the notice depends only on whether any handler on
            // this page has already shown it, not on which button was pressed.
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板");
                // The flag is cleared only after the modal box returns. From then on the check
                // fails in every handler until a new page instance is created.
                flag_showMessageBox = false;
            }

        }

        /// <summary>
        /// Apart from the literal it copies, this handler matches Button_Click. Each button's Click
        /// in the XAML must name its own handler, or it copies another title.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("禁忌咒纹");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("腐男子高校生活");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板");
                flag_showMessageBox = false;
            }
        }

        /// <summary>
        /// From here on the handlers differ only in the copied literal and use the titled form of
        /// the notice.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("orange");
            if (flag_showMessageBox)
            {
                // The second argument is the caption. Whichever handler runs first decides the
                // notice's look. A first click here shows a titled box, while a first click on
                // Button_Click shows an untitled one. Either way, only one notice appears.
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("B-project");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("不愉快的怪物庵");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            // SetText copies the literal exactly as written, punctuation and case included, and
            // nothing trims or normalizes it.
            Clipboard.SetText("NEW GAME!");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_7(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("魔装学园H×H");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_8(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("魔法少女伊莉雅4");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_9(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("Naria Girls");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_10(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("SUPER LOVERS");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_11(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("线上游戏");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_12(object sender, RoutedEventArgs e)
        {
            // The space inside the title is part of the copied text, so a search that is pasted
            // into gets it unchanged.
            Clipboard.SetText("雷加利亚 三圣星");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_13(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("少年女");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_14(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("在下坂本");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_15(object sender, RoutedEventArgs e)
        {
            // It copies the literal and then checks the same shared flag as the handlers above.
            Clipboard.SetText("蓝海少女");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_16(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("91Days");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_17(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("时间旅行少女");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_18(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("Ange Vierge");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_19(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("Qualidea Code");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_20(object sender, RoutedEventArgs e)
        {
            // The exclamation marks and the missing spaces are copied as they stand.
            Clipboard.SetText("LoveLive!Sunshine!!");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_21(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("Rewrite");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_22(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("初恋怪兽");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_23(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("Re:从零开始");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_24(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("三者三叶");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        private void Button_Click_25(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("弹丸论破3");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }

        /// <summary>
        /// The last handler has the same structure. A new button needs its own handler or an
        /// existing one named in the XAML, and a new copy of the flag check if it should show the
        /// notice.
        /// </summary>
        private void Button_Click_26(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText("魔装学园H×H");
            if (flag_showMessageBox)
            {
                MessageBox.Show("已复制动漫名至剪切板", "注意");
                flag_showMessageBox = false;
            }
        }
    }
}
