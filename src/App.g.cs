// Written by hand in place of what the phone's XAML compiler generates from App.xaml.
using System;
using System.Windows;

namespace ColorHelper
{
    public partial class App
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/ColorHelper;component/App.xaml", UriKind.Relative));
        }
    }
}
