/*
 * Exposes a UI element's Transform and RectTransform, and a click handler that receives the
 * clicked GameObject and Unity's pointer event data.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.bribevex.Common
{
	/// <summary>
	/// UI自动化
	/// </summary>
	public interface IAutoInjectUI
	{
		Transform Transform { get; }
		RectTransform RectTransform { get; }
		
		void OnClick(GameObject go, PointerEventData eventData); 
	}
}
