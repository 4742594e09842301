/*
 * Animates a camera rig between focus targets. FlyInTo pushes the current CamContext on a stack
 * and flies to face the new target head on. FlyOut pops the stack and flies back, or plays a
 * bounce on the arm if the stack is empty. Both turn off PointClick input first, and the
 * coroutines turn it back on when the motion ends. Fly reparents the rig, then interpolates three
 * nested transforms (the rig, "Orbit Center" and its child "POV") from their current local poses
 * to those in a CameraRigConfig. Start must run before any flight, since it finds the child
 * transforms and records the first context.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A focus target: the transform the rig is parented to, and the local z offset given to the POV.
/// </summary>
public class CamContext
{
    public Transform parent;
    public float armLength;

    public CamContext(Transform parent, float armLength)
    {
        this.parent = parent;
        this.armLength = armLength;
    }

}

public class CameraRig: MonoBehaviour
{
    
    public float flightTime = 1f;
    public float backTime = 0.6f;
    public float bounceTime = .4f;
    public AnimationCurve flightCurve;
    public AnimationCurve backCurve;
    public AnimationCurve bounceCurve;

    CamContext currentContext;

    Stack<CamContext> contextStack = new Stack<CamContext>();
    PointClick pointClick;

    Transform orbitCenter;
    Transform pov;

    /// <summary>
    /// Write-only; the Vector2 converts to a Vector3 with z set to zero.
    /// </summary>
    public Vector2 Angles {
        set { orbitCenter.localEulerAngles = value; }
    }

    private void Start()
    {
        orbitCenter = transform.Find("Orbit Center");
        pov = orbitCenter.Find("POV");
        pointClick = GetComponent<PointClick>();
        currentContext = new CamContext(transform.parent, pov.localPosition.z);
    }

    public void FlyInTo(CamContext camContext)
    {
        pointClick.DeactivateInput();
        contextStack.Push(currentContext);
        StartCoroutine(Fly(CameraRigConfig.FaceMeHeadOn(camContext), flightTime, flightCurve));
        // The context changes as soon as the flight starts, not when it ends.
        currentContext = camContext;
    }

    public void FlyOut()
    {
        pointClick.DeactivateInput();
        if (contextStack.Count > 0) {
            currentContext = contextStack.Pop();
            StartCoroutine(Fly(CameraRigConfig.LookAtMe(currentContext, pov), backTime, backCurve));
        } else {
            StartCoroutine(BounceBack());
        }
    }

    IEnumerator Fly(CameraRigConfig ctx, float totalTime, AnimationCurve curve)
    {
        // Setting parent keeps the world pose, so the local values read next are relative to the
        // new parent and the flight starts from where the rig is now.
        transform.parent = ctx.parent;
        var povMountLocalPosition = transform.localPosition;
        var povMountLocalRotation = transform.localRotation;

        var orbitCenterLocalPosition = orbitCenter.localPosition;
        var orbitCenterLocalRotation = orbitCenter.localRotation;

        var povLocalPosition = pov.localPosition;
        var povLocalRotation = pov.localRotation;

        float t = 0;
        while (t < 1) {
            // t can pass 1 on the last frame, for example 1.02, and the curve is evaluated there.
            t += Time.deltaTime / totalTime;
            var u = curve.Evaluate(t);
            transform.localPosition = Vector3.Lerp(povMountLocalPosition, ctx.povMountLocalPosition, u);
            transform.localRotation = Quaternion.Lerp(povMountLocalRotation, ctx.povMountLocalRotation, u);
            orbitCenter.localPosition = Vector3.Lerp(orbitCenterLocalPosition, ctx.orbitCenterLocalPosition, u);
            orbitCenter.localRotation = Quaternion.Lerp(orbitCenterLocalRotation, ctx.orbitCenterLocalRotation, u);
            pov.localPosition = Vector3.Lerp(povLocalPosition, ctx.povLocalPosition, u);
            pov.localRotation = Quaternion.Lerp(povLocalRotation, ctx.povLocalRotation, u);
            yield return null;
        }
        pointClick.SetAngles(orbitCenter.forward);
        pointClick.ActivateInput();
    }

    IEnumerator BounceBack()
    {
        float t = 0;
        var localPosition = pov.localPosition;
        Vector3 newLocalPosition = localPosition;
        float z0 = localPosition.z;
        while (t < 1) {
            yield return null;
            t += Time.deltaTime / bounceTime;
            // Clamping makes the last frame evaluate the curve at exactly 1, so the POV ends at z0
            // plus the curve's end value.
            t = t > 1 ? 1 : t;
            newLocalPosition.z = z0 + bounceCurve.Evaluate(t);
            pov.localPosition = newLocalPosition;
        }
        pointClick.ActivateInput();
    }


}
