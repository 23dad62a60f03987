// Stand-in for PlayMaker, the state-machine add-on for Unity: only the action base classes,
// variables and attributes that the actions under src/HutongGames use, plus PlayMakerFSM, the
// component through which a host runs one action as PlayMaker's state machine does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using HutongGames.PlayMaker;
using UnityEngine;

// Runs its action: OnEnter at Start, then OnUpdate each frame until the action finishes. The host
// calls the action's Reset and sets its fields before the first frame, as the editor does.
public class PlayMakerFSM : MonoBehaviour
{
    public FsmStateAction Action;

    void Start()
    {
        Action.Fsm = new Fsm();
        Action.Owner = gameObject;
        Action.OnEnter();
    }

    void Update()
    {
        if (!Action.Finished)
        {
            Action.OnUpdate();
        }
    }
}

namespace HutongGames.PlayMaker
{
    public abstract class FsmStateAction
    {
        public Fsm Fsm { get; internal set; }
        public GameObject Owner { get; internal set; }
        public bool Finished { get; private set; }

        public virtual void Reset()
        {
        }

        public virtual void OnEnter()
        {
        }

        public virtual void OnUpdate()
        {
        }

        public void Finish()
        {
            Finished = true;
        }
    }

    public abstract class ComponentAction<T> : FsmStateAction where T : Component
    {
        protected T cachedComponent;

        protected Rigidbody rigidbody => cachedComponent as Rigidbody;

        // Caches go's T and says whether it has one.
        protected bool UpdateCache(GameObject go)
        {
            cachedComponent = go == null ? null : go.GetComponent<T>();
            return cachedComponent != null;
        }
    }

    public class Fsm
    {
        // Every event sent, in order; null where none was set.
        public readonly List<FsmEvent> Sent = new List<FsmEvent>();

        public void Event(FsmEvent fsmEvent)
        {
            Sent.Add(fsmEvent);
        }
    }

    public class FsmEvent
    {
    }

    public class FsmFloat
    {
        public float Value;

        public static implicit operator FsmFloat(float value)
        {
            return new FsmFloat { Value = value };
        }
    }

    public class FsmVector3
    {
        public Vector3 Value;
        public bool UseVariable;
    }

    public class FsmGameObject
    {
        public GameObject Value;
    }

    public enum OwnerDefaultOption
    {
        UseOwner,
        SpecifyGameObject
    }

    public class FsmOwnerDefault
    {
        public OwnerDefaultOption OwnerOption;
        public FsmGameObject GameObject = new FsmGameObject();
    }

    public static class FsmTime
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float RealtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public enum ActionCategory
    {
        Physics,
        StateMachine,
        Vector3
    }

    public enum UIHint
    {
        Variable
    }

    public sealed class ActionCategoryAttribute : Attribute
    {
        public ActionCategoryAttribute(ActionCategory category)
        {
        }
    }

    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string text)
        {
        }
    }

    public sealed class RequiredFieldAttribute : Attribute
    {
    }

    public sealed class CheckForComponentAttribute : Attribute
    {
        public CheckForComponentAttribute(Type type)
        {
        }
    }

    public sealed class UIHintAttribute : Attribute
    {
        public UIHintAttribute(UIHint hint)
        {
        }
    }
}
