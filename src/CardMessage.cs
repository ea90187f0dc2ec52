/*
 * Shows a card set's name and loads its sprite from Resources "Cards/" plus that name. Closing
 * destroys this card's own object.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * 카드 메세지 ("CardMessage" 프리팹)
 */
public class CardMessage : MonoBehaviour
{
	public Text cardName;
	public Image cardImg;

	public void Show(string cardSetName)
	{
		cardName.text = cardSetName;
		cardImg.sprite = Resources.Load<Sprite>("Cards/" + cardSetName);
	}

	public void OnClickClose()
	{
		Destroy(gameObject);
	}
}
