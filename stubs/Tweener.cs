// Stand-in for the WhiteCat tween package's Tweener: enabling it plays the tween, which has
// nothing to draw here.
using UnityEngine;

namespace WhiteCat.Tween
{
    public class Tweener : MonoBehaviour
    {
    }
}
