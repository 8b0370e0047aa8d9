/*
 * Declares an empty Unity component that can be attached to GameObjects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayRadioMusic : MonoBehaviour
{
}
