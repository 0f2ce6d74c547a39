// Part of the plain stand-in for the Unity engine: Mono's SecurityParser (XML text to SecurityElement), over System.Xml.
using System.Security;
using System.Xml;

namespace Mono.Xml
{
	public class SecurityParser
	{
		SecurityElement root;

		public void LoadXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			root = Convert(doc.DocumentElement);
		}

		public SecurityElement ToXml() { return root; }

		static SecurityElement Convert(XmlElement e)
		{
			SecurityElement s = new SecurityElement(e.Name);
			foreach (XmlAttribute a in e.Attributes)
				s.AddAttribute(a.Name, SecurityElement.Escape(a.Value));
			string text = null;
			foreach (XmlNode n in e.ChildNodes)
			{
				if (n is XmlElement) s.AddChild(Convert((XmlElement)n));
				else if (n is XmlText || n is XmlCDataSection) text += n.Value;
			}
			if (text != null) s.Text = SecurityElement.Escape(text);
			return s;
		}
	}
}
