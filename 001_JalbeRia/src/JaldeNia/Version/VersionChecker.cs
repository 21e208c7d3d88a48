using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

using JaldeNia.XML;

namespace JaldeNia.Version
{
    /// <summary>
    /// Sends one form-encoded POST per call and builds the result while streaming through the XML
    /// reply.
    /// </summary>
    public class VersionChecker
    {
        private const string _versionCheckUrl = @"http://updates.example/version-info";

        /// <summary>
        /// The address that the request is posted to. By default the update server's.
        /// </summary>
        public string VersionCheckUrl { get; set; } = _versionCheckUrl;

        #region Template parameters

        /// <summary>
        /// Identifies the product whose updates are checked. This parameter is required.
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// Identifies the product package whose updates are checked. If omitted, 
        /// the latest packaging will be ignored. If this parameter is used, PackageVersion must be used to set the current package version.
        /// </summary>
        public string PackageId { get; set; }

        /// <summary>
        /// Represents the version of the current user's product. Version only -
        /// no release suffixes or the like. This parameter is required.
        /// </summary>
        public string ProductVersion { get; set; }

        /// <summary>
        /// Represents the user's product package version. This value must correspond
        /// to the package whose upgrades are checked.
        /// </summary>
        public string PackageVersion { get; set; }

        #endregion

        /// <summary>
        /// Contacts the server to request descriptor for the latest product version.
        /// </summary>
        /// <returns>Information about any newer version, if any.</returns>
        /// <remarks>If the result is null, no information is available.</remarks>
        /// <exception cref="System.InvalidOperationException"/>
        /// <exception cref="System.Net.WebException"/>
        /// <exception cref="VersionCheckException"/>
        public VersionCheckResult GetVersionInformation()
        {
            if (string.IsNullOrEmpty(ProductId))
            {
                throw new InvalidOperationException("ProductId parameter is empty.");
            }
            if (string.IsNullOrEmpty(ProductVersion))
            {
                throw new InvalidOperationException("ProductVersion parameter is empty.");
            }

            VersionCheckResult result = null;

            //Try to access the version server
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(VersionCheckUrl);
			request.Timeout = 5000; // 5 seconds
            // This must run before the request stream is opened, because proxy and credential
            // settings cannot change once the request has started.
            SetDefaultProxyAuthentication(request);

            //Obtain client details
            String data = String.Format("product={0}&prv={1}", Uri.EscapeDataString(ProductId), Uri.EscapeDataString(ProductVersion));
            // Package details are sent only when both PackageId and PackageVersion are set. If
            // only one is set, the package is left out entirely.
            if (!string.IsNullOrEmpty(PackageId) && !string.IsNullOrEmpty(PackageVersion))
            {
               data += String.Format("&package={0}&pav={1}", Uri.EscapeDataString(PackageId), Uri.EscapeDataString(PackageVersion));
            }
               // Escaped data is plain ASCII, so the byte count equals the string length. That
               // byte count must match ContentLength set below.
               byte[] dataBytes = System.Text.Encoding.ASCII.GetBytes(data);

            //Setup request
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = dataBytes.Length;

            //Write data to stream
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(dataBytes, 0, dataBytes.Length);
            }

            //Get reponse
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            {
                //Check response
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // The breadcrumb path holds lowercased element names joined by "/", so the
                    // text cases below compare against lowercase paths such as
                    // "response/product-info/latest-version".
                    BreadCrumbs bc = new BreadCrumbs(3);
                    String productLatestVersion = String.Empty;
                    String packageLatestVersion = String.Empty;
                    String errorMessage = String.Empty;
                    String errorCode = String.Empty;

                    //Internal status
                    String updateDate = String.Empty;
                    String updateVersion = String.Empty;

                    //There can be three types of responses:
                    // 1. Error responses - in this case, errorCode isn't empty
                    // 2. Version responses - in this case, the latest product version info is present
                    // 3. Additionally, package info can be present
                    //<response><product-info><latest-version>1.9.2.34</latest-version></product-info></response>
                    XmlReader reader = XmlReader.Create(response.GetResponseStream());
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                {
                                    // Push
                                    bc.GoForward(reader.Name.ToLowerInvariant());

                                    //Update info
                                    if (String.Equals(bc.ToString(), @"response/version-details/version-info",
                                                      StringComparison.OrdinalIgnoreCase))
                                    {
										// The version and date attributes are read when
										// version-info opens and apply to every item text that
										// follows, until the next version-info replaces them.
										updateVersion = reader.GetAttribute("version");
                                        updateDate = reader.GetAttribute("date");
                                    }

                                    // A self-closing element has no end element, so it is popped here.
                                    if (reader.IsEmptyElement)
                                        bc.GoBack();
									
									break;
                                }

                            case XmlNodeType.Text:
                                {
                                    //Process response nodes
                                    switch (bc.ToString())
                                    {
                                        case "response/product-info/latest-version": // <response><product-info><latest-version>1.9.2.34</latest-version></product-info></response>
                                            productLatestVersion = reader.Value.Trim();
                                            break;
                                        case "response/package-info/latest-version":
                                            packageLatestVersion = reader.Value.Trim();
                                            break;
                                        case "response/version-details/version-info/item":
                                            //<response>
                                            //  <version-details>
                                            //    <version-info version='1.2.3.4' date='2010-20-20'>
                                            //		<item>Improvements to FOOBAR</item>
                                            //		<item>Bugfixes improving system ABC</item>
                                            //	  </version-info>
                                            //  </version-details>
                                            //</response>
                                            if (result != null)
                                            {
                                                result.AddUpdate(reader.Value.Trim(), updateDate, updateVersion);
                                            }
                                            break;
                                        case "response/error/message": // <response><error>...
                                            errorMessage = reader.Value;
                                            break;
                                        case "response/error/code":
                                            errorCode = reader.Value;
                                            break;
                                    }
                                }
                                break;

                            case XmlNodeType.EndElement:
                                // This is checked before GoBack, so the path still names the
                                // element that is closing.
                                if (String.Equals(bc.ToString(), @"response/product-info",
                                    StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(productLatestVersion))
                                {
                                    //We have parsed latest version nodes, start creating result...
                                    result = new VersionCheckResult(ProductId, productLatestVersion, PackageId,
                                                                    packageLatestVersion);
                                }
                                
								// Return
                                bc.GoBack();
                                break;
                        }
                    }

                    reader.Close();

                    //Validate error code
                    if (errorCode.Length > 0)
                    {
                        int ec = 0;
                        // A non-numeric error code is ignored here, and only a non-empty error
                        // message can still raise an exception.
                        if (int.TryParse(errorCode, out ec))
                        {
                            // Only code 1 is mapped to a specific error. Any other numeric code is
                            // reported as an unknown error.
                            if (ec == 1)
                            {
                                throw new VersionCheckException("Incorrect request", VersionCheckErrorCode.IncorrectRequest);
                            }
                            throw new VersionCheckException("Unknown error", VersionCheckErrorCode.None);
                        }
                    }
                    //Additionally, validate error message itself
                    if (errorMessage != string.Empty)
                    {
                        throw new VersionCheckException(errorMessage, VersionCheckErrorCode.None);
                    }
                }
            }
            // This stays null when the status is not OK, when the reply has no product
            // latest-version, or when that version is empty.
            return result;
        }

        /// <summary>
        /// Sets default proxy authentication so that any proxy setup/firewalling doesn't
        /// affect internet usage.
        /// </summary>
        /// <see cref="http://msdn.microsoft.com/en-us/library/system.net.httpwebrequest.proxy.aspx"/>
        /// <param name="request"></param>
        /// <exception cref="ArgumentNullException"/>
        private static void SetDefaultProxyAuthentication(HttpWebRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Credentials = CredentialCache.DefaultCredentials;
            // DefaultWebProxy can be null when no proxy is configured; there are then no proxy
            // credentials to set.
            if (request.Proxy != null)
                request.Proxy.Credentials = CredentialCache.DefaultCredentials;
        }
    }
}
