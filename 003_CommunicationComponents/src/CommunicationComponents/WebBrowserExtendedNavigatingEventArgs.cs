/*
 * Carries the URL and frame name of a pending navigation; handlers can cancel it through the
 * Cancel flag inherited from CancelEventArgs.
 */
using System.ComponentModel;

namespace CommunicationComponents
{
  public class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
  {
    private string url;
    private string frame;

    public string Url => this.url;

    public string Frame => this.frame;

    public WebBrowserExtendedNavigatingEventArgs(string url, string frame)
    {
      this.url = url;
      this.frame = frame;
    }
  }
}
