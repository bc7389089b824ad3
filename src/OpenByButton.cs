/*
 * Toggles a pause menu from a key. Each release of buttonCode flips a MenuWindow on or off and
 * flips Time.timeScale between 0 and 1, so the game freezes while the menu shows. The MenuWindow
 * comes from the inspector field, or else from this object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class OpenByButton : MonoBehaviour
{
    public MenuWindow MenuObject; // прикрепите сюда скрипт MenuWindow для открытия при нажатии статич. кнопки
    public KeyCode buttonCode;
    public OpenByButton() {
        buttonCode = KeyCode.Escape;
    }
    void Update()
    {
        if (Input.GetKeyUp(buttonCode))//Дэфолтная кнопка открытия главного меню
        {
            if (MenuObject) MenuObject.enabled = !MenuObject.enabled; // Если есть прикреплённая ссылка, то использовать его для открытия
            else
            {
                MenuWindow _menu = (MenuWindow)this.gameObject.GetComponent(typeof(MenuWindow));
                if (_menu) _menu.enabled = !_menu.enabled; // Если такого скрипта нету, то берём его из канвас объекта
                else Debug.Log("Sorry but there no MenuWindow script attached to current object and no assigned to ", MenuObject);
            }
            // Time scale flips even when no menu was found, so a second press always resumes.
            if (Time.timeScale == 0) Time.timeScale = 1;
            else Time.timeScale = 0;
        }
    }
}
