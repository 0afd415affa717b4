/*
 * Declares an empty MonoBehaviour, so attaching it adds no fields, methods or callbacks.
 */
using UnityEngine;

public class InitializingSocks : MonoBehaviour
{

}
