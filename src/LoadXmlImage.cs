using System;
using System.Collections;
using System.Xml;
using UnityEngine;

/// <summary>
/// Loads the promo from the list at LinkXml: the image element whose language matches gives the
/// store id and the PNG. The first pair is for the start, the End pair for the end. Any failure
/// leaves them unset, and XmlImage then hides itself.
/// </summary>
public class LoadXmlImage : MonoBehaviour
{
	public string LinkXml;

	public Sprite mySprite;
	public string GooglePlayId;

	public Sprite mySpriteEnd;
	public string GooglePlayIdEnd;

	public void ParseDataServer(string language, string image)
	{
		if (image == "on")
		{
			StartCoroutine(LoadImage(language, false));
		}
	}

	public void ParseDataServerEnd(string language, string image)
	{
		if (image == "on")
		{
			StartCoroutine(LoadImage(language, true));
		}
	}

	IEnumerator LoadImage(string language, bool isEnd)
	{
		WWW xml = new WWW(LinkXml);
		yield return xml;
		if (xml.error != null) yield break;

		XmlDocument document = new XmlDocument();
		document.LoadXml(xml.text);
		foreach (XmlElement image in document.GetElementsByTagName("image"))
		{
			if (image.GetAttribute("language") != language) continue;

			// The image's url is taken relative to the list's own address.
			WWW png = new WWW(new Uri(new Uri(LinkXml), image.GetAttribute("url")).AbsoluteUri);
			yield return png;
			if (png.error != null) yield break;

			Texture2D texture = png.texture;
			Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			if (isEnd)
			{
				mySpriteEnd = sprite;
				GooglePlayIdEnd = image.GetAttribute("id");
			}
			else
			{
				mySprite = sprite;
				GooglePlayId = image.GetAttribute("id");
			}
			yield break;
		}
	}
}
