/*
 * Converts colors between decimal RGB and six-digit hexadecimal, with one click handler for each
 * direction. The RGB handler checks that the three boxes hold bytes, builds the hex text through
 * RGB2Hex and decimal2Hex, and paints a preview rectangle. The hex handler splits the text into
 * three two-character pairs, parses each in base 16, fills the three boxes and paints its own
 * rectangle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Phone.Controls;

namespace ColorHelper
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }



        private void convertRGB2HexButton_Click(object sender, RoutedEventArgs e)
        {
            // Each box must hold one to three characters and read as a whole number from 0 to 255;
            // anything else, an empty box included, shows the message.
            if (R2Hex.Text.Length <= 3 && R2Hex.Text.Length > 0 && G2Hex.Text.Length <= 3 && G2Hex.Text.Length > 0 && B2Hex.Text.Length <= 3 && B2Hex.Text.Length > 0
                && byte.TryParse(R2Hex.Text, out byte r) && byte.TryParse(G2Hex.Text, out byte g) && byte.TryParse(B2Hex.Text, out byte b))
            {
                Hex2Hex.Text = RGB2Hex(r, g, b);
                // Alpha 255 makes the preview fully opaque.
                rectangleRGB2Hex.Fill = new SolidColorBrush(Color.FromArgb(255, r, g, b));
            }
            else
            {
                MessageBox.Show("Please enter a valid RGB Color.");
            }
        }


        /// <summary>
        /// Joins the channels in R, G, B order, so 255, 128, 0 gives "FF8000".
        /// </summary>
        private string RGB2Hex(int r, int g, int b)
        {
            string hexR = decimal2Hex(r);
            string hexG = decimal2Hex(g);
            string hexB = decimal2Hex(b);
            return hexR + hexG + hexB;
        }

        private string decimal2Hex(int decimalNumber)
        {
            // "X2" pads to two uppercase digits, so 10 becomes "0A" rather than "A", which keeps
            // each channel two characters wide.
            return decimalNumber.ToString("X2");
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string hexa = hex2RGBBox.Text;

            // Only the length is checked here, so a leading "#" makes seven characters and reaches
            // the else message.
            if (hexa.Length == 6)
            {

                try
                {
                    // Each pair holds two hex digits, so "1A" becomes 26. Base-16 parsing accepts
                    // upper or lower case.
                    string part1 = "" + hexa[0] + hexa[1];
                    part1 = Convert.ToInt32(part1, 16).ToString();
                    string part2 = "" + hexa[2] + hexa[3];
                    part2 = Convert.ToInt32(part2, 16).ToString();
                    string part3 = "" + hexa[4] + hexa[5];
                    part3 = Convert.ToInt32(part3, 16).ToString();

                    hex2R.Text = part1;
                    hex2G.Text = part2;
                    hex2B.Text = part3;

                    // A pair is at most "FF", so each value fits in a byte without wrapping.
                    rectangleHex2RGB.Fill = new SolidColorBrush(Color.FromArgb(255, (byte)int.Parse(part1), (byte)int.Parse(part2), (byte)int.Parse(part3)));

                }
                catch (Exception ex)
                {
                    // A non-hex character (FormatException) or a minus sign in a pair (ArgumentException)
                    // shows a message.
                    if (ex is FormatException || ex is ArgumentException)
                    {
                        MessageBox.Show("Please enter a valid hexadecimal color.");
                    }
                }

            }
            else
            {
                MessageBox.Show("Enter a hexa with 6 digits.");
            }

        }
    }
}
