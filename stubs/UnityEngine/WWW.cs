// Part of the plain stand-in for the Unity engine: a download; file:// URLs are read at once (a folder reads as an asset bundle, its bytes a zip of its files), http(s) on 127.0.0.1 only, through HttpClient.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient();
		readonly Task<byte[]> request;
		string fileError;
		byte[] fileBytes;
		AssetBundle bundle;
		bool bundleTried;

		public WWW(string url)
		{
			this.url = url;
			if (url.StartsWith("http://") || url.StartsWith("https://"))
			{
				// Only this machine is reached: a stand-in may serve http on 127.0.0.1.
				if (new Uri(url).IsLoopback) request = http.GetByteArrayAsync(url);
				else fileError = "Couldn't reach " + url;
				return;
			}
			string path = AssetFiles.PathFromUrl(url);
			if (File.Exists(path)) fileBytes = File.ReadAllBytes(path);
			else if (Directory.Exists(path)) fileBytes = AssetFiles.Zip(path);
			else if (AssetBundle.CreateFromFile(path) == null) fileError = "Couldn't open file " + path;
		}

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public string url { get; private set; }
		public bool isDone { get { return request == null || request.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }

		public string error
		{
			get
			{
				if (request == null) return fileError;
				if (!request.IsCompleted) return null;
				return request.IsFaulted ? request.Exception.GetBaseException().Message : request.IsCanceled ? "canceled" : null;
			}
		}

		public byte[] bytes
		{
			get
			{
				if (request == null) return fileBytes ?? new byte[0];
				return request.IsCompleted && !request.IsFaulted && !request.IsCanceled ? request.Result : new byte[0];
			}
		}

		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return isDone && error == null && bytes.Length > 0 ? new Texture2D() : null; } }

		public AssetBundle assetBundle
		{
			get
			{
				if (!bundleTried && request == null && fileError == null)
				{
					bundleTried = true;
					bundle = AssetBundle.CreateFromFile(url);
				}
				return bundle;
			}
		}

		public void Dispose() { }
	}
}
