/*
 * Posts a byte payload over HTTP and returns the response body, optionally presenting a client
 * certificate read from a file or found in the current user's personal store. Both certificate
 * entry points lead into PostWithCertificates, which applies the per-request server check, the
 * configured proxy and a response content-type check. Failures there are caught: it returns null
 * and records the exception text and URL for GetLastError until the next post clears it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
internal sealed class SignatureServiceClient
{
	private bool trustAllCertificates;

	private string lastError;

	public SignatureServiceClient(bool trustAll)
	{
		this.SetTrustAllCertificates(trustAll);
	}

	public bool GetTrustAllCertificates()
	{
		return this.trustAllCertificates;
	}

	public void SetTrustAllCertificates(bool value)
	{
		this.trustAllCertificates = value;
	}

	public byte[] PostWithCertificateFile(byte[] data, string certificatePath, string url)
	{
		X509Certificate2Collection clientCertificates = null;
		// A null or empty path sends no client certificate; an unreadable file throws here, before
		// PostWithCertificates, so the caller gets the exception rather than a null.
		if (!string.IsNullOrEmpty(certificatePath))
		{
			X509Certificate cert = new X509Certificate(File.ReadAllBytes(certificatePath));
			clientCertificates = new X509Certificate2Collection();
			clientCertificates.Add(cert);
		}
		return this.PostWithCertificates(data, clientCertificates, url);
	}

	public byte[] PostWithCertificateFromStore(byte[] data, string issuerName, string serialNumber, string url)
	{
		X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
		store.Open(OpenFlags.ReadOnly);
		try
		{
			// The third argument true keeps only certificates that pass validation, so an expired
			// match is not found.
			X509Certificate2Collection certificates = store.Certificates.Find(X509FindType.FindBySerialNumber, serialNumber, true);
			// The issuer only narrows down several serial-number matches; with a single match it
			// is not checked.
			if (certificates.Count > 1)
			{
				certificates = certificates.Find(X509FindType.FindByIssuerName, issuerName, true);
			}
			// Zero matches, or still more than one after the issuer filter, throws outside
			// PostWithCertificates' catch, so the caller sees an exception rather than a null.
			if (certificates.Count != 1)
			{
				throw new Exception(string.Format(StringDecryptor.DecodeString(111642526), issuerName, serialNumber, Environment.NewLine));
			}
			X509Certificate2Collection clientCertificates = new X509Certificate2Collection();
			clientCertificates.Add(certificates[0]);
			return this.PostWithCertificates(data, clientCertificates, url);
		}
		finally
		{
			store.Close();
		}
	}

	public byte[] PostWithCertificates(byte[] data, X509CertificateCollection certificates, string url)
	{
		// Cleared first so that after a successful post GetLastError returns an empty string, not
		// an earlier failure.
		this.SetLastError(string.Empty);
		try
		{
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			if (this.GetTrustAllCertificates())
			{
				// Set on this request alone, not process-wide, so other requests keep their own checks.
				httpWebRequest.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidation.ValidateServerCertificate);
			}
			if (!string.IsNullOrWhiteSpace(Lorbenia.Zep.GalnoVex.Config.Proxy.Address))
			{
				WebProxy webProxy = new WebProxy(Lorbenia.Zep.GalnoVex.Config.Proxy.Address, true);
				if (!string.IsNullOrWhiteSpace(Lorbenia.Zep.GalnoVex.Config.Proxy.User))
				{
					string proxyPassword = new PasswordDecoder().Decrypt(Lorbenia.Zep.GalnoVex.Config.Proxy.Password);
					if (!string.IsNullOrWhiteSpace(Lorbenia.Zep.GalnoVex.Config.Proxy.Port))
					{
						webProxy.Credentials = new NetworkCredential(Lorbenia.Zep.GalnoVex.Config.Proxy.User, proxyPassword, Lorbenia.Zep.GalnoVex.Config.Proxy.Port);
					}
					else
					{
						webProxy.Credentials = new NetworkCredential(Lorbenia.Zep.GalnoVex.Config.Proxy.User, proxyPassword);
					}
				}
				else
				{
					// Without a configured user the proxy is given the process's default
					// credentials.
					webProxy.Credentials = CredentialCache.DefaultCredentials;
				}
				httpWebRequest.Proxy = webProxy;
			}
			if (certificates != null)
			{
				httpWebRequest.ClientCertificates = certificates;
			}
			httpWebRequest.Method = StringDecryptor.DecodeString(111641826);
			httpWebRequest.ContentType = StringDecryptor.DecodeString(111641847);
			httpWebRequest.ContentLength = data.Length;
			Stream requestStream = httpWebRequest.GetRequestStream();
			requestStream.Write(data, 0, data.Length);
			requestStream.Close();
			HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
			// Any other content type, compared case-insensitively, throws and so ends in the catch
			// with a null result.
			if (!string.Equals(httpWebResponse.ContentType, StringDecryptor.DecodeString(111641621), StringComparison.CurrentCultureIgnoreCase))
			{
				throw new Exception(StringDecryptor.DecodeString(111641651) + httpWebResponse.ContentType);
			}
			BufferedStream bufferedStream = new BufferedStream(httpWebResponse.GetResponseStream());
			bufferedStream.Flush();
			MemoryStream memoryStream = new MemoryStream();
			bufferedStream.CopyTo(memoryStream);
			bufferedStream.Close();
			return memoryStream.ToArray();
		}
		catch (Exception ex)
		{
			// Callers must test for null and then read GetLastError, which holds the full
			// exception text followed by the URL.
			this.SetLastError(ex.ToString() + Environment.NewLine + StringDecryptor.DecodeString(111641711) + url);
			return null;
		}
	}

	public string GetLastError()
	{
		return this.lastError;
	}

	private void SetLastError(string message)
	{
		this.lastError = message;
	}
}
