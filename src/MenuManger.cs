/*
 * Keeps one Menu open at a time: ShowMenu closes the current one, if any, and opens the given one,
 * starting with the inspector's choice.
 */
using UnityEngine;

public class MenuManger : MonoBehaviour
{
    public Menu CurrentMenu;

    public void Start()
    {
        ShowMenu(CurrentMenu);
    }

    public void ShowMenu(Menu menu)
    {
        if (CurrentMenu != null)
        {
            CurrentMenu.IsOpen = false;
        }

        CurrentMenu = menu;
        CurrentMenu.IsOpen = true;
    }
}
