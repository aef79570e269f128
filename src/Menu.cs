/*
 * Wraps an Animator-driven menu panel whose IsOpen property reads and writes the animator's IsOpen
 * bool. Each frame the panel accepts clicks and raycasts only while the base layer is in the Open
 * state, so it ignores input mid-transition.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	private Animator _animator;
	private CanvasGroup _canvasGroup;

    public bool IsOpen
    {
        get { return _animator.GetBool("IsOpen"); }
        set { _animator.SetBool("IsOpen", value); }
    }

    public void Awake()
	{
		_animator = GetComponent<Animator>();
		_canvasGroup = GetComponent<CanvasGroup>();

		RectTransform rt = GetComponent<RectTransform>();
		// Zeroing both offsets makes the rect match its anchors exactly.
		rt.offsetMin = rt.offsetMax = new Vector2(0, 0);
	}

    public void Update()
    {
        var animatorStateInfo = _animator.GetCurrentAnimatorStateInfo(0);
	    bool isInTransition = !animatorStateInfo.IsName("Open");
			_canvasGroup.interactable = _canvasGroup.blocksRaycasts = !isInTransition;
    }
}
