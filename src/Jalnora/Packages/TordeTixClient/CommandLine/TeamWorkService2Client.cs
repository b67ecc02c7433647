/*
 * Talks to a remote team-work service through a proxy from ClientHelper to list a knowledge base's
 * versions and its commit revisions, turning each XML response into KBVersionData or
 * KBRevisionData objects. Both public methods are lazy iterators: nothing is sent until
 * enumeration starts, and the proxy and response stream stay open until enumeration finishes or
 * the enumerator is disposed. Revisions are fetched page by page, and each request carries a query
 * string built by GetQueryString. Missing or malformed XML attributes fall back to defaults
 * through the GetSafe helpers. Action keys are split into a type GUID and an id, with a lookup
 * table supplying type names the response leaves blank.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Xml;

namespace Jalnora.Packages.TordeTixClient.CommandLine
{
    public class TeamWorkService2Client
    {
        private ServiceData _serviceData;

        // Used internally to ensure paging
        private const int RevisionsPerPage = 50;

        public ServiceData ServiceData
        {
            get
            {
                return _serviceData;
            }

            set
            {
                _serviceData = value;
            }
        }

        public TeamWorkService2Client(ServiceData serviceData)
        {
            _serviceData = serviceData;
            // Both ServicePointManager settings are process-wide, so they affect every connection
            // made through it in the process, not only this client's: certificate checks go to
            // OnValidationCallback and the per-host connection limit becomes 200.
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnValidationCallback);
			ServicePointManager.DefaultConnectionLimit = 200;
        }

        /// <summary>
        /// Accepts a server certificate only when the TLS handshake reported no policy errors; a
        /// name mismatch, chain error or missing certificate makes it return false, and the
        /// connection fails.
        /// </summary>
        public static bool OnValidationCallback(Object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        #region Versions methods

        /// <summary>
        /// Lazy: the proxy is created and the request sent on the first MoveNext, not at the call.
        /// The ref lists are handed over as the proxy requires and are not read back afterwards.
        /// </summary>
        public IEnumerable<KBVersionData> GetVersions(string kbName)
        {
            // Prepare them all
            List<EldeRen.Server.Contracts.ServerMessage> serverMsg = new List<EldeRen.Server.Contracts.ServerMessage>();
            List<EldeRen.Server.Contracts.TransferProp> serverProp = new List<EldeRen.Server.Contracts.TransferProp>();

            serverProp.Add(new EldeRen.Server.Contracts.StringProp("ServerKBName", kbName));
            serverProp.Add(new EldeRen.Server.Contracts.StringProp("ClientUser", ServiceData.User));
            // A new GUID on every call, so each request identifies itself as a separate client
            // instance.
            serverProp.Add(new EldeRen.Server.Contracts.GuidProp("ClientInstance", Guid.NewGuid()));

            using (TeamWorkService2Proxy proxy = ClientHelper.GetTeamWorkService2Proxy(ServiceData))
            using (Stream outputStream = proxy.GetVersions(ref serverMsg, ref serverProp))
            {
                // Yielding inside both using blocks keeps the proxy and stream alive while the
                // caller consumes items; stopping early disposes them through the enumerator.
                foreach (KBVersionData item in GetVersionsFromStream(outputStream))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Loads the whole response into an XmlDocument before yielding anything, so a malformed
        /// document throws on the first MoveNext before any version is returned. Each child of the
        /// root element becomes one version.
        /// </summary>
        private IEnumerable<KBVersionData> GetVersionsFromStream(Stream stream)
        {
            using (var streamReader = new StreamReader(stream, UTF8Encoding.UTF8))
            using (var reader = XmlReader.Create(streamReader))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    KBVersionData versionData = new KBVersionData();
                    versionData.Id = GetSafeIntAttributeValue(node, "id");
                    versionData.Guid = GetSafeGuidAttributeValue(node, "guid");
                    versionData.Name = GetSafeAttributeValue(node, "name");
                    versionData.VersionType = GetSafeAttributeValue(node, "type");
                    versionData.RemindsCount = GetSafeIntAttributeValue(node, "remindsCount");
                    versionData.IsTrunk = GetSafeBoolAttributeValue(node, "isTrunk");

                    // Parent and frozen state are read only for non-trunk versions; a trunk keeps
                    // whatever KBVersionData starts with, even if the XML carries these
                    // attributes.
                    if (!versionData.IsTrunk)
                    {
                        versionData.ParentId = GetSafeIntAttributeValue(node, "parentId");
                        versionData.IsFrozen = GetSafeBoolAttributeValue(node, "isFrozen");
                    }

                    yield return versionData;
                }
            }
        }

        #endregion
        #region Revisions methods
        
        /// <summary>
        /// Uses one proxy for every page request, starting at page 1, and stops at the first page
        /// with fewer than RevisionsPerPage items. With 120 matches, pages 1 and 2 return 50 each
        /// and page 3 returns 20, ending the loop; with exactly 100, page 3 returns 0 and ends it.
        /// Nothing is sent until enumeration starts.
        /// </summary>
        public IEnumerable<KBRevisionData> GetRevisions(string kbName, int versionId, DateTime fromDate, DateTime toDate, int revisionId, string searchQuery)
        {
            using (TeamWorkService2Proxy proxy = ClientHelper.GetTeamWorkService2Proxy(ServiceData))
            {
                int page = 0;
                bool moreData = true;
                while (moreData)
                {
                    page++;
                    int nRevisions = 0;

                    // Prepare them all
                    List<EldeRen.Server.Contracts.ServerMessage> serverMsg = new List<EldeRen.Server.Contracts.ServerMessage>();
                    List<EldeRen.Server.Contracts.TransferProp> serverProp = new List<EldeRen.Server.Contracts.TransferProp>();

                    serverProp.Add(new EldeRen.Server.Contracts.StringProp("ServerKBName", kbName));
                    serverProp.Add(new EldeRen.Server.Contracts.IntProp("ServerVersionId", versionId));
                    serverProp.Add(new EldeRen.Server.Contracts.StringProp("ClientUser", ServiceData.User));
                    serverProp.Add(new EldeRen.Server.Contracts.GuidProp("ClientInstance", Guid.NewGuid()));
                    serverProp.Add(new EldeRen.Server.Contracts.StringProp("ServerRevisionsQuery", GetQueryString(fromDate, toDate, revisionId, searchQuery)));
                    serverProp.Add(new EldeRen.Server.Contracts.IntProp("ServerRevisionsPage", page));

                    using (Stream outputStream = proxy.GetRevisions(ref serverMsg, ref serverProp))
                    {

                        // Generate output
                        foreach (var item in GetRevisionsFromStream(outputStream))
                        {
                            nRevisions++;
                            yield return item; 
                        }
                    }
                    // The count is complete only after every item of the page has been yielded. A
                    // full page means more may follow, so another request is sent; a short or
                    // empty page ends the loop.
                    moreData = nRevisions == RevisionsPerPage;
                }
            }
        }

        /// <summary>
        /// Each root child is a revision, and its Actions child element must exist because its
        /// children are read without a null check. Attribute names match case-sensitively, so
        /// Comment and RevisionId must appear capitalised exactly as written here.
        /// </summary>
        private IEnumerable<KBRevisionData> GetRevisionsFromStream(Stream stream)
        {
            using (var streamReader = new StreamReader(stream, UTF8Encoding.UTF8))
            using (var reader = XmlReader.Create(streamReader))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                foreach (XmlNode revisionNode in doc.DocumentElement.ChildNodes)
                {
                    KBRevisionData revision = new KBRevisionData();
                    revision.Guid = GetSafeGuidAttributeValue(revisionNode, "guid");
                    revision.UserName = GetSafeAttributeValue(revisionNode, "user");
                    revision.Timestamp = GetSafeDateTimeAttributeValue(revisionNode, "commitDate");
                    revision.Comments = GetSafeAttributeValue(revisionNode, "Comment");
                    revision.RevisionId = GetSafeIntAttributeValue(revisionNode, "RevisionId");

                    foreach (XmlNode actionNode in revisionNode.SelectSingleNode("Actions").ChildNodes)
                    {
                        KBRevisionActionData action = new KBRevisionActionData();
                        action.ObjectGuid = GetSafeGuidAttributeValue(actionNode, "guid");
                        string objectKey = GetSafeAttributeValue(actionNode, "key");
                        action.ObjectTypeDescriptor = GetSafeAttributeValue(actionNode, "typeDescriptor");
                        action.ObjectName = GetSafeAttributeValue(actionNode, "name");
                        action.ObjectDescription = GetSafeAttributeValue(actionNode, "description");
                        action.Operation = GetSafeAttributeValue(actionNode, "operation");
                        action.UserName = GetSafeAttributeValue(actionNode, "userName");
                        action.Timestamp = GetSafeDateTimeAttributeValue(actionNode, "timestamp");

                        // Runs after the typeDescriptor attribute is read, so a descriptor from
                        // the XML wins and the KnownTypes lookup only fills a blank one.
                        ProcessObjectKey(action, objectKey);
                        revision.Actions.Add(action);
                    }

                    yield return revision;
                }
            }
        }

        /// <summary>
        /// Expects a key made of a 36-character GUID string, one separator character, then a
        /// numeric id. For "&lt;36-char guid&gt;-42", the first 36 characters give the type GUID
        /// and everything from index 37 gives "42", so ObjectId becomes 42. A key of 36 characters
        /// or fewer is taken whole as the type GUID with an empty id, so ObjectId is not set. Each
        /// field is filled only while still empty or zero, so values already present are kept.
        /// </summary>
        private void ProcessObjectKey(KBRevisionActionData actionData, string key)
        {
            if (string.IsNullOrEmpty(key)) return;

            string objectTypeGuidString = key;
            string objectIdString = string.Empty;
            if (key.Length > 36)
            {
                objectTypeGuidString = key.Substring(0, 36);
                objectIdString = key.Substring(37);
            }

            // Get the Type Descriptor
            if (string.IsNullOrEmpty(actionData.ObjectTypeDescriptor))
            {
                string typeDescriptor;
                // The lookup ignores case, so the GUID text may arrive in upper or lower case.
                if (KnownTypes.TryGetValue(objectTypeGuidString, out typeDescriptor))
                {
                    actionData.ObjectTypeDescriptor = typeDescriptor;
                }
            }

            // Get the guid
            Guid objectTypeGuid;
            if (actionData.ObjectTypeGuid == Guid.Empty && Guid.TryParse(objectTypeGuidString, out objectTypeGuid))
            {
                actionData.ObjectTypeGuid = objectTypeGuid;
            }

            // Get the id
            int objectId;
            // int.TryParse fails on an empty, non-numeric or out-of-range id, leaving ObjectId
            // unchanged.
            if (actionData.ObjectId == 0 && int.TryParse(objectIdString, out objectId))
            {
                actionData.ObjectId = objectId;
            }
        }

        #endregion
        #region XmlNode processing methods

        /// <summary>
        /// Returns the empty string, never null, when the attribute is missing, so callers test
        /// with IsNullOrEmpty; a present but empty attribute looks the same.
        /// </summary>
        private static string GetSafeAttributeValue(XmlNode xmlNode, string attributeName)
        {
            XmlAttribute attribute = xmlNode.Attributes[attributeName];
            if (attribute != null)
            {
                return attribute.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// bool.TryParse accepts only true or false, in any case and with surrounding whitespace;
        /// anything else, such as 1, yields false, so a false result cannot be told apart from a
        /// missing attribute.
        /// </summary>
        private static bool GetSafeBoolAttributeValue(XmlNode xmlNode, string attributeName)
        {
            string attributeValue = GetSafeAttributeValue(xmlNode, attributeName);
            if (string.IsNullOrEmpty(attributeValue))
            {
                return false;
            }

            bool result;
            if (!bool.TryParse(attributeValue, out result))
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// Missing, non-numeric or out-of-range values such as 3000000000 all yield 0.
        /// </summary>
        private static int GetSafeIntAttributeValue(XmlNode xmlNode, string attributeName)
        {
            string attributeValue = GetSafeAttributeValue(xmlNode, attributeName);
            if (string.IsNullOrEmpty(attributeValue))
            {
                return 0;
            }

            int result;
            if (!int.TryParse(attributeValue, out result))
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Missing or malformed GUID text yields Guid.Empty, the same value ProcessObjectKey treats
        /// as unset.
        /// </summary>
        private static Guid GetSafeGuidAttributeValue(XmlNode xmlNode, string attributeName)
        {
            string attributeValue = GetSafeAttributeValue(xmlNode, attributeName);
            if (string.IsNullOrEmpty(attributeValue))
            {
                return Guid.Empty;
            }

            Guid result;
            if (!Guid.TryParse(attributeValue, out result))
            {
                return Guid.Empty;
            }
            return result;
        }

        /// <summary>
        /// Parses with the invariant culture so day and month order do not depend on the machine's
        /// locale, then marks the result Utc without shifting its clock value. Missing text or a
        /// FormatException gives DateTime.MinValue; other exceptions propagate.
        /// </summary>
        private static DateTime GetSafeDateTimeAttributeValue(XmlNode xmlNode, string attributeName)
        {
            string attributeValue = GetSafeAttributeValue(xmlNode, attributeName);
            if (string.IsNullOrEmpty(attributeValue))
            {
                return DateTime.MinValue;
            }
            try
            {
                return DateTime.SpecifyKind(DateTime.Parse(attributeValue, System.Globalization.DateTimeFormatInfo.InvariantInfo), DateTimeKind.Utc);
            }
            catch (FormatException)
            {
                return DateTime.MinValue;
            }
        }

        #endregion

        // Types not found in TordeTix
        private Dictionary<string, string> _knownTypes;
        /// <summary>
        /// Maps object-type GUID strings to display names for actions whose response gives no type
        /// descriptor. Built on first access and kept per instance; the comparer ignores case, so
        /// entries written in mixed case still match input in either case.
        /// </summary>
        private Dictionary<string, string> KnownTypes
        {
            get
            {
                if (_knownTypes == null)
                {
                    _knownTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    _knownTypes["ADBB33C9-0906-4971-833C-998DE27E0676"] = "Attribute";
                    _knownTypes["2A9E9ABA-D2DE-4801-AE7F-5E3819222DAF"] = "Data Provider";
                    _knownTypes["ffd44be7-3bb4-4d01-9e7e-d1c1a3c095af"] = "Data Selector";
                    _knownTypes["19ABC6FF-2CD2-0000-0006-6D172BC2333B"] = "Data View";
                    _knownTypes["FC1B76C4-95C5-0000-0101-44F9543121BD"] = "Data View Index";
                    _knownTypes["00972A17-9975-449e-AAB1-D26165D51393"] = "Domain";
                    _knownTypes["C163E562-42C6-4158-AD83-5B21A14CF30E"] = "External Object";
                    _knownTypes["00000000-0000-0000-0000-000000000008"] = "Folder";
                    _knownTypes["87313F43-5EB2-41d7-9B8C-E8D9F5BF9588"] = "Subtype Group";
                    _knownTypes["9E750647-3679-0000-0100-2529DE263960"] = "Index";
                    _knownTypes["88313F43-5EB2-0000-0028-E8D9F5BF9588"] = "Language";
                    _knownTypes["84A12160-F59B-4ad7-A683-EA4481AC23E9"] = "Procedure";
                    _knownTypes["40B6D235-7AE4-4267-9246-1C6C51C1795A"] = "Report";
                    _knownTypes["447527B5-9210-4523-898B-5DCCB17BE60A"] = "SDT";
                    _knownTypes["857CA50E-7905-0000-0007-C5D9FF2975EC"] = "Table";
                    _knownTypes["C9584656-94B6-4ccd-890F-332D11FC2C25"] = "Web Panel";
                    _knownTypes["1DB606F2-AF09-4cf9-A3B5-B481519D28F6"] = "Transaction";
                    _knownTypes["7CA8524C-8B34-44b7-98D9-9821B45B50E5"] = "Menu";
                    _knownTypes["01B237DA-264D-41e7-8292-41EAA925D596"] = "Transaction Style";
                    _knownTypes["198E8EA4-1D49-4c9c-8A9A-417024BAA9D1"] = "Work Panel";
                    _knownTypes["28ECA899-04C7-4114-9556-5879B0A6414C"] = "Menubar";
                    _knownTypes["9FB193D9-64A4-4d30-B129-FF7C76830F7E"] = "Image";
                    _knownTypes["C804FDBD-7C0B-440d-8527-4316C92649A6"] = "Theme";
                }
                return _knownTypes;
            }
        }

        /// <summary>
        /// Builds a space-separated query that always starts with operation:Commit.
        /// DateTime.MinValue and MaxValue mean no lower or upper bound; other dates are converted
        /// to UTC, with an Unspecified kind treated as local, and written in the sortable pattern
        /// yyyy-MM-ddTHH:mm:ss. A revisionId of 0 or less is left out, and searchQuery is appended
        /// verbatim. With no dates, revisionId 7 and searchQuery "login", the result is
        /// "operation:Commit #7 login".
        /// </summary>
        private static string GetQueryString(DateTime fromDate, DateTime toDate, int revisionId, string searchQuery)
        {
            StringBuilder queryString = new StringBuilder();
            queryString.Append("operation:Commit");
            if (!fromDate.Equals(DateTime.MinValue))
            {
                queryString.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, " after:{0:s}", fromDate.ToUniversalTime()));
            }
            if (!toDate.Equals(DateTime.MaxValue))
            {
                queryString.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, " before:{0:s}", toDate.ToUniversalTime()));
            }
            if (revisionId > 0)
            {
                queryString.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, " #{0}", revisionId));
            }
            if (!string.IsNullOrWhiteSpace(searchQuery))
            {
                queryString.Append(" ");
                queryString.Append(searchQuery);
            }
            return queryString.ToString();
        }
    }
}
