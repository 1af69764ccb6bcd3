/*
 * A distinct SSButton type that declares no members of its own.
 */
using UnityEngine;

public class TSFirstDlgButton : SSButton
{
}
