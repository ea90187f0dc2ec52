/*
 * Passes a rare pet slot click to the saved pet container, then refreshes the inventory's pet
 * description.
 */
using UnityEngine;

public class TabPet : MonoBehaviour
{

    public Inventory inventory;

    public void OnClickRarePet(int slotIdx)
    {
        GameManager.Instance.save.petContainer.OnClickRare(slotIdx);
        inventory.UpdateDescPet();
    }
}
