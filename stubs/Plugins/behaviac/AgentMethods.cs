// Stand-in for the behaviac behaviour-tree runtime: the wrappers through which the meta registry
// (see AgentMeta) reads an agent's properties and calls its methods. Load takes the designer's
// argument strings; Run calls the method on the agent.

namespace behaviac
{
    /// <summary>
    /// Wrappers that reach an agent's members through delegates; unlike behaviac, which resolves
    /// the instance name given to Load to find the agent to call, Run here always uses the agent
    /// passed in and keeps _instance without reading it.
    /// </summary>
    public class TValue<T>
    {
        public T value;

        public TValue(T v)
        {
            value = v;
        }
    }

    /// <summary>
    /// Only reading is offered here: the setter is stored but never called, while the behaviac
    /// property can also write the value through it.
    /// </summary>
    public class CMemberProperty<T> : IProperty
    {
        public delegate void SetFunctionPointer(Agent a, T v);
        public delegate T GetFunctionPointer(Agent a);

        private readonly string _name;
        private readonly SetFunctionPointer _setter;
        private readonly GetFunctionPointer _getter;

        public CMemberProperty(string propertyName, SetFunctionPointer setter, GetFunctionPointer getter)
        {
            _name = propertyName;
            _setter = setter;
            _getter = getter;
        }

        public object GetValueObject(Agent self)
        {
            return _getter(self);
        }
    }

    public class CAgentMethodVoidBase : IMethod
    {
        protected string _instance = "Self";

        public CAgentMethodVoidBase()
        {
        }

        public CAgentMethodVoidBase(CAgentMethodVoidBase rhs)
        {
            _instance = rhs._instance;
        }

        public virtual IMethod Clone()
        {
            return new CAgentMethodVoidBase(this);
        }

        public virtual void Load(string instance, string[] paramStrs)
        {
            _instance = instance;
        }

        public virtual void Run(Agent self)
        {
        }

        public object GetValueObject(Agent self)
        {
            Run(self);
            return null;
        }
    }

    public class CAgentMethodBase<T> : IMethod
    {
        protected string _instance = "Self";
        protected TValue<T> _returnValue = new TValue<T>(default(T));

        protected CAgentMethodBase()
        {
        }

        protected CAgentMethodBase(CAgentMethodBase<T> rhs)
        {
            _instance = rhs._instance;
        }

        public virtual IMethod Clone()
        {
            return new CAgentMethodBase<T>(this);
        }

        public virtual void Load(string instance, string[] paramStrs)
        {
            _instance = instance;
        }

        public virtual void Run(Agent self)
        {
        }

        public object GetValueObject(Agent self)
        {
            Run(self);
            return _returnValue.value;
        }
    }

    public class CAgentMethod<R> : CAgentMethodBase<R>
    {
        public delegate R FunctionPointer(Agent a);

        private readonly FunctionPointer _fp;

        public CAgentMethod(FunctionPointer f)
        {
            _fp = f;
        }

        private CAgentMethod(CAgentMethod<R> rhs) : base(rhs)
        {
            _fp = rhs._fp;
        }

        public override IMethod Clone()
        {
            return new CAgentMethod<R>(this);
        }

        public override void Run(Agent self)
        {
            _returnValue.value = _fp(self);
        }
    }

    public class CAgentMethod<R, P1> : CAgentMethodBase<R>
    {
        public delegate R FunctionPointer(Agent a, P1 p1);

        private readonly FunctionPointer _fp;
        private IInstanceMember _p1;

        public CAgentMethod(FunctionPointer f)
        {
            _fp = f;
        }

        private CAgentMethod(CAgentMethod<R, P1> rhs) : base(rhs)
        {
            _fp = rhs._fp;
            _p1 = rhs._p1;
        }

        public override IMethod Clone()
        {
            return new CAgentMethod<R, P1>(this);
        }

        public override void Load(string instance, string[] paramStrs)
        {
            _instance = instance;
            _p1 = AgentMeta.ParseProperty<P1>(paramStrs[0]);
        }

        public override void Run(Agent self)
        {
            _returnValue.value = _fp(self, (P1)_p1.GetValueObject(self));
        }
    }

    public class CAgentMethod<R, P1, P2> : CAgentMethodBase<R>
    {
        public delegate R FunctionPointer(Agent a, P1 p1, P2 p2);

        private readonly FunctionPointer _fp;
        private IInstanceMember _p1;
        private IInstanceMember _p2;

        public CAgentMethod(FunctionPointer f)
        {
            _fp = f;
        }

        private CAgentMethod(CAgentMethod<R, P1, P2> rhs) : base(rhs)
        {
            _fp = rhs._fp;
            _p1 = rhs._p1;
            _p2 = rhs._p2;
        }

        public override IMethod Clone()
        {
            return new CAgentMethod<R, P1, P2>(this);
        }

        public override void Load(string instance, string[] paramStrs)
        {
            _instance = instance;
            _p1 = AgentMeta.ParseProperty<P1>(paramStrs[0]);
            _p2 = AgentMeta.ParseProperty<P2>(paramStrs[1]);
        }

        public override void Run(Agent self)
        {
            _returnValue.value = _fp(self, (P1)_p1.GetValueObject(self), (P2)_p2.GetValueObject(self));
        }
    }

    public class CAgentMethod<R, P1, P2, P3> : CAgentMethodBase<R>
    {
        public delegate R FunctionPointer(Agent a, P1 p1, P2 p2, P3 p3);

        private readonly FunctionPointer _fp;
        private IInstanceMember _p1;
        private IInstanceMember _p2;
        private IInstanceMember _p3;

        public CAgentMethod(FunctionPointer f)
        {
            _fp = f;
        }

        private CAgentMethod(CAgentMethod<R, P1, P2, P3> rhs) : base(rhs)
        {
            _fp = rhs._fp;
            _p1 = rhs._p1;
            _p2 = rhs._p2;
            _p3 = rhs._p3;
        }

        public override IMethod Clone()
        {
            return new CAgentMethod<R, P1, P2, P3>(this);
        }

        public override void Load(string instance, string[] paramStrs)
        {
            _instance = instance;
            _p1 = AgentMeta.ParseProperty<P1>(paramStrs[0]);
            _p2 = AgentMeta.ParseProperty<P2>(paramStrs[1]);
            _p3 = AgentMeta.ParseProperty<P3>(paramStrs[2]);
        }

        public override void Run(Agent self)
        {
            _returnValue.value = _fp(self, (P1)_p1.GetValueObject(self), (P2)_p2.GetValueObject(self), (P3)_p3.GetValueObject(self));
        }
    }

    public class CAgentStaticMethodVoid<P1> : CAgentMethodVoidBase
    {
        public delegate void FunctionPointer(P1 p1);

        private readonly FunctionPointer _fp;
        private IInstanceMember _p1;

        public CAgentStaticMethodVoid(FunctionPointer f)
        {
            _fp = f;
        }

        private CAgentStaticMethodVoid(CAgentStaticMethodVoid<P1> rhs) : base(rhs)
        {
            _fp = rhs._fp;
            _p1 = rhs._p1;
        }

        public override IMethod Clone()
        {
            return new CAgentStaticMethodVoid<P1>(this);
        }

        public override void Load(string instance, string[] paramStrs)
        {
            _instance = instance;
            _p1 = AgentMeta.ParseProperty<P1>(paramStrs[0]);
        }

        public override void Run(Agent self)
        {
            _fp((P1)_p1.GetValueObject(self));
        }
    }
}
