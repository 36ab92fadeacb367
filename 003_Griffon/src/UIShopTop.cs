/*
 * A window with no behaviour beyond WindowBase; UIShopMenu opens it with the shop and closes it on
 * Close.
 */
using UnityEngine;

public class UIShopTop : WindowBase
{
}
