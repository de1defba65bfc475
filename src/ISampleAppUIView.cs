/*
 * Declares loading, unloading and a boolean-driven update for a UI view.
 */
using UnityEngine;

public interface ISampleAppUIView {
	void LoadView( );
	void UnLoadView( );
	void UpdateUI( bool tf);
}
