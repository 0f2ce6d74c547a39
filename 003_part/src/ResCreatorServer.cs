/*
 * Reads text and binary files straight from the file system by path with System.IO, without going
 * through Unity asset loading. Every other method returns null, or an empty string from LoadLevel,
 * without using its arguments.
 */
using UnityEngine;
using System.IO;
using System.Text;

public class ResCreatorServer : IResCreator
{

	public ResCreatorServer()
	{
	}

	public string LoadTextAsset(string resfile)
	{
		// Encoding.Default decodes with the platform's default encoding, so the resulting text
		// depends on the system it runs on.
		StreamReader sr = new StreamReader(resfile, Encoding.Default);
		string text = sr.ReadToEnd();
		sr.Close();
		return text;
	}

	public byte[] LoadBinaryAsset(string resfile)
	{
		// FileMode.Open throws if the file does not exist; the buffer is sized to the whole file
		// and filled by a single Read call.
		FileStream fs = new FileStream(resfile, FileMode.Open);
		byte[] bytes = new byte[fs.Length];
		fs.Read(bytes, 0, (int) fs.Length);
		fs.Close();
		return bytes;
	}

	/// <summary>
	/// From here on no texture, material, object, UI, audio, animation, level or preload task is
	/// produced, so callers get null and must handle it.
	/// </summary>
	public Texture NewTexture( string resfile )
	{
		return null;
	}

	public Texture LoadTexture(string resfile)
	{
		return null;
	}

	public Material NewMaterial(string resfile)
	{
		return null;
	}

	public GameObject NewGameObject(string resfile)
	{
		return null;
	}

	public GameObject NewUIObject(string uiPackPath, string resfile)
	{
		return null;
	}

	public AudioClip LoadAudioClip(string resfile)
	{
		return null;
	}

	public AnimationClip NewAnimClip(string resfile)
	{
		return null;
	}

	public string LoadLevel(string resfile)
	{
		return string.Empty;
	}

	public ResPrlTask PreloadTextAsset(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadBinaryAsset(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadTexture(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadMovieTexture(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadMaterial(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadGameObject(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadUIPack(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadAudioClip(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadAnimClip(string resfile)
	{
		return null;
	}

	public ResPrlTask PreloadLevel(string resfile)
	{
		return null;
	}


}
