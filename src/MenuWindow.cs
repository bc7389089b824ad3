/*
 * A menu window that OpenByButton shows and hides by enabling and disabling it.
 */
using UnityEngine;

public class MenuWindow : MonoBehaviour
{
}
