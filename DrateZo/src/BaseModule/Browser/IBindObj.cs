namespace DrateZo.Pages.BaseModule.Browser
{
    /// <summary>
    /// An object that web pages call by name; BindObjManager keeps them and BrowserControl hands
    /// the one a page asks for to the browser.
    /// </summary>
    public interface IBindObj
    {
        string GetName();
    }
}
