/*
 * Declares a BaseItem subclass that adds no members of its own.
 */
using UnityEngine;

public class VeraLeg : BaseItem {

}
