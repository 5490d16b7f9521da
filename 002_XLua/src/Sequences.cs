using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
    public Transform target;
    void Start()
    {
        Sequence mySequence = DOTween.Sequence();//create a sequence.
        
        mySequence.Append(target.DOMoveY(2, 1)); //Append a tween to sequence that move the object position to Vector3(0, 2, 0).
        mySequence.Join(target.DORotate(new Vector3(0, 135, 0), 1)); //Join a tween to sequence that rotate the object to Vector3(0, 135, 0). This tween will start at the same time as the previous append tween.
        mySequence.Append(target.DOScaleY(0.2f, 1)); //Append a tween to sequence that scale the object to Vector3(1, 0.2, 1).
        // Duration() is read after both appends, so it is 2 seconds, and the X move spans the
        // whole sequence.
        mySequence.Insert(0, target.DOMoveX(4, mySequence.Duration()).SetRelative()); //Insert a relative X move at the start that lasts the whole sequence.
        
        // An even loop count in Yoyo ends the object back at its starting state.
        mySequence.SetLoops(4, LoopType.Yoyo); // Loop the sequence 4 times,
                                               // in Yoyo mode each loop plays it forward and the next one back.
    }
}
