using UnityEngine;

public enum INPUTACTION { PUNCH, KICK };

/// <summary>
/// The on-screen punch and kick buttons call OnPunch and OnKick, which raise onCombatInputEvent for
/// every screen that listens, such as GameOverScrn.
/// </summary>
public class InputManager : MonoBehaviour
{
	public static event System.Action<INPUTACTION> onCombatInputEvent;

	public void OnPunch()
	{
		onCombatInputEvent?.Invoke(INPUTACTION.PUNCH);
	}

	public void OnKick()
	{
		onCombatInputEvent?.Invoke(INPUTACTION.KICK);
	}
}
