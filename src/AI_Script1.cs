/*
 * Adds nothing to AI_Script; Levels puts it on Enemy_AICar01.
 */
using UnityEngine;

public class AI_Script1 : AI_Script {
}
