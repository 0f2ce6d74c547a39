// Stand-in for the native device plugin: this machine's name and OS, and a device id derived from the machine name, the same on every run.
using System;
using System.Security.Cryptography;
using System.Text;

public static class DevicePlugin
{
    public static string GetUDID()
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
            return BitConverter.ToString(hash).Replace("-", string.Empty);
        }
    }

    public static string GetDeviceName()
    {
        return Environment.MachineName;
    }

    public static string GetSystemName()
    {
        return Environment.OSVersion.Platform.ToString();
    }

    public static string GetSystemVersion()
    {
        return Environment.OSVersion.Version.ToString();
    }
}
