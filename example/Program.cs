// Does the phone's part: starts the app on MainPage.xaml, then takes lines from standard input.
// "NAME TEXT" types TEXT into the text box NAME ("NAME" alone empties it); "tap N" taps the N-th
// button of the page and prints each named text box and rectangle.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ColorHelper;

var app = new App();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
var page = (FrameworkElement)app.RootFrame.Content;
List<object> elements = InPageOrder(page).ToList();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 2);
    if (words[0] == "tap")
    {
        elements.OfType<Button>().ElementAt(int.Parse(words[1]) - 1).Tap();
        foreach (var element in elements)
        {
            if (element is TextBox box)
                Console.WriteLine(box.Name + ": " + box.Text);
            else if (element is Rectangle rectangle)
                Console.WriteLine(rectangle.Name + ": " + (rectangle.Fill as SolidColorBrush)?.Color);
        }
    }
    else if (page.FindName(words[0]) is TextBox box)
        box.Text = words.Length > 1 ? words[1] : "";
    else
        Console.WriteLine("No text box " + words[0]);
}

static IEnumerable<object> InPageOrder(object element)
{
    IEnumerable<object> children = element is Panel panel ? panel.Children
        : element is ContentControl control && control.Content != null ? new[] { control.Content }
        : new object[0];
    return children.SelectMany(InPageOrder).Prepend(element);
}
