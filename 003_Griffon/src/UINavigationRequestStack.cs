/*
 * Holds one registered request and the owners keeping it. The stack is dropped once ownerList is
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class UINavigationRequestStack
{
	public UINavigationRequest request;

	public List<UINavigationRequestOwner> ownerList = new List<UINavigationRequestOwner>();
}
