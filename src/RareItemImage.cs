/*
 * On start, shows this slot as locked unless the save reports the item for this type and slot.
 * Locking covers the image, disables the button and sets the name to "???".
 */
using UnityEngine;
using UnityEngine.UI;

public class RareItemImage : MonoBehaviour {

	public int type;
	public int slotIdx;

	public Text itemName;
	public GameObject hiddenImg;

	void Start()
	{
		bool hasItem = GameManager.Instance.save.HasItem(type, slotIdx);

		Button btn = gameObject.GetComponent<Button>();
		
		// Defaults to the locked state first, so only an owned item reveals the image and enables
		// the button.
		hiddenImg.SetActive(true);
		btn.enabled = false;
		
		if(hasItem)
		{
			hiddenImg.SetActive(false);
			btn.enabled = true;
		}
		else
		{
			itemName.text = "???";
		}
	}
}
