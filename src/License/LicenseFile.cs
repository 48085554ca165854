/*
 * Holds license fields as XmlSerializer reads them; Signature holds the base64 text that gets
 * verified.
 */
using System;

namespace TiltManager.License
{
    public class LicenseFile
    {
        public string Model { get; set; }
        public string Serial { get; set; }
        public string Signature { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
