/*
 * Declares a single Draw method for a UI element to implement.
 */
using UnityEngine;

public interface ISampleAppUIElement {
	void Draw();
}
