/*
 * Command-line client that prints a KB version's revision history as indented XML on standard
 * output. Main parses the operation and /name:value switches, builds ServiceData, then uses
 * TeamWorkService2Client to find the version and fetch its revisions. Each revision and each of
 * its actions is written through WriteProperties. Failures print text on standard error and return
 * a ReturnCode value as the exit code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Xml;

namespace Jalnora.Packages.TordeTixClient.CommandLine
{
	/// <summary>
	/// Only History is defined, and Main rejects any parsed value not defined here.
	/// </summary>
	internal enum TordeTixOperation
	{
		History = 0,
	}

	internal static class Program
	{
		private const string Usage = "Usage: TordeTixClient history /server:URL /kb:NAME [/user:NAME] [/password:TEXT] [/version:NAME] [/from:DATE] [/to:DATE] [/revision:N] [/query:TEXT]";

		static int Main(string[] args)
		{
			// Switches are /name:value; the value is all that follows the first colon.
			var switches = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			// args[0] is the operation, so switches come from the rest. A later duplicate
			// overwrites an earlier one, and arguments with nothing before the colon are ignored;
			// /query:a:b gives key query and value a:b.
			foreach (string arg in args.Skip(1).Where(a => a.StartsWith("/", StringComparison.Ordinal) && a.IndexOf(':') > 0))
			{
				switches[arg.Substring(1, arg.IndexOf(':') - 1)] = arg.Substring(arg.IndexOf(':') + 1);
			}
			string server, kb, user, password, versionName, query, value;
			switches.TryGetValue("user", out user);
			switches.TryGetValue("password", out password);
			switches.TryGetValue("version", out versionName);
			switches.TryGetValue("query", out query);

			TordeTixOperation operation;
			DateTime fromDate = DateTime.MinValue, toDate = DateTime.MaxValue;
			int revisionId = 0;
			ServiceData serviceData = null;
			// IsDefined is needed because Enum.TryParse also accepts numeric strings. Absent
			// /from, /to and /revision leave MinValue, MaxValue and 0. ServiceData is built last,
			// so it exists only when every other check passed.
			if (args.Length == 0 || !Enum.TryParse(args[0], true, out operation) || !Enum.IsDefined(typeof(TordeTixOperation), operation)
				|| !switches.TryGetValue("server", out server) || !switches.TryGetValue("kb", out kb)
				|| (switches.TryGetValue("from", out value) && !DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out fromDate))
				|| (switches.TryGetValue("to", out value) && !DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out toDate))
				|| (switches.TryGetValue("revision", out value) && !int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out revisionId))
				|| (serviceData = CreateServiceData(server, user, password)) == null)
			{
				Console.Error.WriteLine(Usage);
				return ReturnCode.BadParameters;
			}

			try
			{
				TeamWorkService2Client client = new TeamWorkService2Client(serviceData);
				// Without /version the trunk is chosen; otherwise the first version whose name
				// matches ignoring case.
				KBVersionData version = client.GetVersions(kb).FirstOrDefault(v => versionName == null ? v.IsTrunk : string.Equals(v.Name, versionName, StringComparison.OrdinalIgnoreCase));
				if (version == null)
				{
					throw new TordeTixException(string.Format(CultureInfo.InvariantCulture, "Version \"{0}\" not found in KB \"{1}\"", versionName ?? "trunk", kb));
				}

				XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
				using (XmlWriter writer = XmlWriter.Create(Console.Out, settings))
				{
					using (writer.WriteElement("Revisions"))
					{
						writer.WriteAttributeString("kb", kb);
						writer.WriteAttributeString("version", version.Name);
						// Dates, revision number and query are passed as parsed, including the
						// defaults for absent switches.
						foreach (KBRevisionData revision in client.GetRevisions(kb, version.Id, fromDate, toDate, revisionId, query))
						{
							using (writer.WriteElement("Revision"))
							{
								WriteProperties(writer, revision);
								using (writer.WriteElement("Actions"))
								{
									foreach (KBRevisionActionData action in revision.Actions)
									{
										using (writer.WriteElement("Action"))
										{
											WriteProperties(writer, action);
										}
									}
								}
							}
						}
					}
				}
				Console.WriteLine();
				return ReturnCode.Success;
			}
			catch (EndpointNotFoundException ex)
			{
				// serviceData is non-null here, since Main returned earlier otherwise.
				return Fail(ReturnCode.ServerNotFound, string.Format(CultureInfo.InvariantCulture, "Server {0} not found: {1}", serviceData.Url, ex.GetBaseException().Message));
			}
			catch (MessageSecurityException ex)
			{
				return Fail(ReturnCode.AccessDenied, ex.Message);
			}
			catch (WebException ex) when (ex.Response is HttpWebResponse && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.Unauthorized)
			{
				// Only a 401 reply maps to AccessDenied; other WebExceptions reach the generic
				// handler.
				return Fail(ReturnCode.AccessDenied, ex.Message);
			}
			catch (FaultException<EldeRen.Server.Contracts.GXServerException> ex)
			{
				return Fail(ReturnCode.GenericError, ex.Detail.Message);
			}
			catch (Exception ex)
			{
				return Fail(ReturnCode.GenericError, ex.Message);
			}
		}

		/// <summary>
		/// Prints the reason and returns null for argument or format errors, so Main shows the
		/// usage text.
		/// </summary>
		private static ServiceData CreateServiceData(string server, string user, string password)
		{
			try
			{
				return new ServiceData(server, user, password);
			}
			catch (Exception ex) when (ex is ArgumentException || ex is FormatException)
			{
				Console.Error.WriteLine(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Writes one attribute per simple property, named as the property; dates in UTC.
		/// </summary>
		private static void WriteProperties(XmlWriter writer, object data)
		{
			// Collections such as Actions are skipped here and written by Main as child elements.
			// A null string becomes an empty attribute, since Convert.ToString returns an empty
			// string for null.
			foreach (var property in data.GetType().GetProperties().Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string)))
			{
				object propertyValue = property.GetValue(data, null);
				writer.WriteAttributeString(property.Name, propertyValue is DateTime
					? XmlConvert.ToString((DateTime)propertyValue, XmlDateTimeSerializationMode.Utc)
					: Convert.ToString(propertyValue, CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Passes the code through unchanged as Main's exit code.
		/// </summary>
		private static int Fail(int returnCode, string message)
		{
			Console.Error.WriteLine(message);
			return returnCode;
		}
	}
}
