/*
 * Data holder pairing a downloaded file's name with a timestamp.
 */
using System;

namespace Obberio.UI.Services;

public class DownloadResut
{
    public string Filename { get; set; }

    public DateTime Timestamp { get; set; }
}
