/*
 * Declares an empty class with no fields or methods.
 */
using UnityEngine;
using AnimationOrTween;

class AnimationExtension
{
}
