using System;
using System.IO;
using System.Linq;
using Microsoft.Maui.Hosting;
using Xunit;

namespace WebViewTest.Tests
{
    public class WebViewTestTests
    {
        /// <summary>Runs the program as `dotnet run` does, with input as its standard input; gives what it prints.</summary>
        private static string Run(string input)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            WinUI.Program.Main(new string[0]);
            return output.ToString();
        }

        [Fact]
        public void StartShowsThePageWithTheWebViewAtTheStartAddress()
        {
            // The program starts the WebView blank: the start address comes from init's CmdMsg.
            Assert.Equal("WebViewTest\n  Label: \n  WebView: " + App.StartAddress + "\n", Run("").Replace("\r\n", "\n"));
        }

        [Fact]
        public void NavigatedShowsTheAddressReachedInTheLabel()
        {
            string[] lines = Run("navigate https://example.org/x\nquit\n").Replace("\r\n", "\n").Split('\n');
            Assert.Equal(new[] { "WebViewTest", "  Label: https://example.org/x", "  WebView: " + App.StartAddress }, lines.Skip(3).Take(3));
        }

        [Fact]
        public void FontConfigurationAddsBothFilesUnderTheirAliases()
        {
            // MAUI's own collection, the one ConfigureFonts fills; MAUI keeps the class internal.
            IFontCollection fonts = (IFontCollection)Activator.CreateInstance(typeof(IFontCollection).Assembly.GetType("Microsoft.Maui.Hosting.Internal.FontCollection"));
            Fonts.AppFonts.FontConfiguration.Invoke(fonts);
            Assert.Equal(new[] { "OpenSans-Regular.ttf OpenSansRegular", "OpenSans-Semibold.ttf OpenSansSemibold" }, fonts.Select(font => font.Filename + " " + font.Alias));
        }
    }
}
