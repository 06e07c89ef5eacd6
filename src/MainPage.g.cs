// Written by hand in place of what the phone's XAML compiler generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ColorHelper
{
    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal TextBox R2Hex;
        internal TextBox G2Hex;
        internal TextBox B2Hex;
        internal Button convertRGB2HexButton;
        internal TextBox Hex2Hex;
        internal Rectangle rectangleRGB2Hex;
        internal TextBox hex2RGBBox;
        internal TextBox hex2R;
        internal TextBox hex2G;
        internal TextBox hex2B;
        internal Rectangle rectangleHex2RGB;

        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/ColorHelper;component/MainPage.xaml", UriKind.Relative));
            LayoutRoot = (Grid)FindName("LayoutRoot");
            R2Hex = (TextBox)FindName("R2Hex");
            G2Hex = (TextBox)FindName("G2Hex");
            B2Hex = (TextBox)FindName("B2Hex");
            convertRGB2HexButton = (Button)FindName("convertRGB2HexButton");
            Hex2Hex = (TextBox)FindName("Hex2Hex");
            rectangleRGB2Hex = (Rectangle)FindName("rectangleRGB2Hex");
            hex2RGBBox = (TextBox)FindName("hex2RGBBox");
            hex2R = (TextBox)FindName("hex2R");
            hex2G = (TextBox)FindName("hex2G");
            hex2B = (TextBox)FindName("hex2B");
            rectangleHex2RGB = (Rectangle)FindName("rectangleHex2RGB");
        }
    }
}
