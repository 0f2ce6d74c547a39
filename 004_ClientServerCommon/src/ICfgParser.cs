using System.Security;

/// <summary>
/// Reads and writes config data as SecurityElement trees.
/// </summary>
public interface ICfgParser
{
    /// <summary>
    /// 加载文件(字符串 or 文件路径)，返回一个SecurityElement
    /// </summary>
    SecurityElement Load(string filePath);

    /// <summary>
    /// 将一个SecurityElement存储为一个文件
    /// </summary>
    void Save(string filePath, SecurityElement e);
}
