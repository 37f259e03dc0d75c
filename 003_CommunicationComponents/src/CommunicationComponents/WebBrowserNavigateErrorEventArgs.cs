/*
 * Bundles a URL, frame name, integer status code and cancel flag for navigation-error handlers.
 * Unlike the navigating arguments, every value here can be set, and Cancel is its own field rather
 * than inherited.
 */
using System;

namespace CommunicationComponents
{
  public class WebBrowserNavigateErrorEventArgs : EventArgs
  {
    private string url;
    private string frame;
    private int statusCode;
    private bool cancel;

    public string Url
    {
      get => this.url;
      set => this.url = value;
    }

    public string Frame
    {
      get => this.frame;
      set => this.frame = value;
    }

    public int StatusCode
    {
      get => this.statusCode;
      set => this.statusCode = value;
    }

    /// <summary>
    /// Starts as the value passed to the constructor; a handler may overwrite it.
    /// </summary>
    public bool Cancel
    {
      get => this.cancel;
      set => this.cancel = value;
    }

    public WebBrowserNavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel)
    {
      this.url = url;
      this.frame = frame;
      this.statusCode = statusCode;
      this.cancel = cancel;
    }
  }
}
