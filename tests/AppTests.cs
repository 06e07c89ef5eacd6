/*
 * Drives the color converter page through its real App: each test builds an App, navigates its
 * root frame to MainPage, then types into named text boxes, taps buttons by their place in the
 * page and reads back box text and rectangle fills. Message boxes are seen as console lines, so
 * the bad-input test captures Console.Out and restores it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Phone.Shell;
using Xunit;

namespace ColorHelper.Tests
{
    // One class, so that the tests, which share Application.Current and the console, run in turn.
    public class AppTests
    {
        private readonly App app = new App();
        private readonly MainPage page;

        public AppTests()
        {
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            // The cast relies on Navigate having set Content to the MainPage before it returns.
            page = (MainPage)app.RootFrame.Content;
        }

        private void Type(string name, string text)
        {
            ((TextBox)page.FindName(name)).Text = text;
        }

        private string Text(string name)
        {
            return ((TextBox)page.FindName(name)).Text;
        }

        private string Fill(string name)
        {
            // Color.ToString gives "#AARRGGBB", so an opaque orange reads "#FFFF8000".
            return ((SolidColorBrush)((Rectangle)page.FindName(name)).Fill).Color.ToString();
        }

        // Taps the n-th button in page order, as the XAML joins it to its handler.
        private void Tap(int n)
        {
            // Buttons are counted among the children of the first child of LayoutRoot, a
            // StackPanel, and n is 1-based, so Tap(1) is the first button.
            var content = (StackPanel)((Grid)page.FindName("LayoutRoot")).Children[0];
            content.Children.OfType<Button>().ElementAt(n - 1).Tap();
        }

        [Fact]
        public void StartsOnMainPageWithItsBoxesAndLifetimeService()
        {
            Assert.Same(app.RootFrame, app.RootVisual);
            Assert.IsType<TextBox>(page.FindName("R2Hex"));
            Assert.IsType<Rectangle>(page.FindName("rectangleHex2RGB"));
            Assert.Same(PhoneApplicationService.Current, Assert.Single(app.ApplicationLifetimeObjects));
        }

        [Fact]
        public void RgbToHexPadsEachPairAndFillsTheSwatch()
        {
            Type("R2Hex", "255");
            Type("G2Hex", "128");
            Type("B2Hex", "0");
            Tap(1);
            // 255, 128 and 0 become FF, 80 and 00.
            Assert.Equal("FF8000", Text("Hex2Hex"));
            Assert.Equal("#FFFF8000", Fill("rectangleRGB2Hex"));

            Type("R2Hex", "10");
            Type("B2Hex", "255");
            Tap(1);
            // Red 10 becomes "0A", so each channel is padded to two digits; green keeps its
            // earlier 128.
            Assert.Equal("0A80FF", Text("Hex2Hex"));
        }

        [Fact]
        public void HexToRgbFillsTheBoxesAndTheSwatch()
        {
            Type("hex2RGBBox", "FF8000");
            Tap(2);
            // "FF8000" splits into FF, 80 and 00, that is 255, 128 and 0.
            Assert.Equal(new[] { "255", "128", "0" }, new[] { Text("hex2R"), Text("hex2G"), Text("hex2B") });
            Assert.Equal("#FFFF8000", Fill("rectangleHex2RGB"));
        }

        [Fact]
        public void BadInputShowsItsMessageAndChangesNothing()
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                // Empty, non-numeric and out-of-range values each give the RGB message; "GG" is
                // not hex and "FF80" has only four digits.
                Type("R2Hex", "");
                Tap(1);
                Type("G2Hex", "1");
                Type("B2Hex", "1");
                Type("R2Hex", "abc");
                Tap(1);
                Type("R2Hex", "256");
                Tap(1);
                Type("hex2RGBBox", "GG0000");
                Tap(2);
                Type("hex2RGBBox", "FF80");
                Tap(2);
            }
            finally
            {
                Console.SetOut(console);
            }
            string rgb = "MessageBox: Please enter a valid RGB Color.";
            Assert.Equal(new[] { rgb, rgb, rgb, "MessageBox: Please enter a valid hexadecimal color.", "MessageBox: Enter a hexa with 6 digits." },
                output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            // The joined text stays empty only if no failed tap wrote to either box.
            Assert.Equal("", Text("Hex2Hex") + Text("hex2R"));
            Assert.Null(((Rectangle)page.FindName("rectangleHex2RGB")).Fill);
        }
    }
}
