/*
 * Interface with one method, UpdateReference, taking and returning nothing.
 */
using UnityEngine;

public interface ITableReferenceTable {
	void UpdateReference();
}
