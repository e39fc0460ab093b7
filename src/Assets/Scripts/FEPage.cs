/*
 * Base for front-end pages, whose four hooks default to doing nothing.
 */
using UnityEngine;

public abstract class FEPage
{
 
    public virtual void OnFocus() {}
 
    public virtual void OnDefocus() {}
 
    public virtual void OnDrawGUI() {}
 
    public virtual void OnUpdate() {}
}
