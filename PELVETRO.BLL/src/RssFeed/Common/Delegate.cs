namespace PELVETRO.BLL.RssFeed.Common
{
    /// <summary>
    /// Event handler for RssReaderErrorHandler
    /// </summary>
    public delegate void RssReaderErrorEventHandler(object sender, RssReaderErrorEventArgs e);
}
