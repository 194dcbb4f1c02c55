/*
 * Holds the window settings that BrowserViewModel decodes from JSON and applies to a browser
 * window.
 */
namespace DrateZo.Pages.BaseModule.Browser
{
    public  class WebStyle
    {
        public string Title  { get; set; }
        public int Width  { get; set; }
        public int Height { get; set; }
        public bool CanChangeSize { get; set; }
    }
}
