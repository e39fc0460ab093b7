/*
 * Front-end page that overrides drawing and updating with empty bodies.
 */
using UnityEngine;

public class FETitlePage : FEPage
{
    public override void OnDrawGUI()
    {
    }
    public override void OnUpdate()
    {
    }
}
