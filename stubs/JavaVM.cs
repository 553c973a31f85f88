/*
 * Stand-in for the Java VM: Java objects with fields, and Java classes with a superclass, interfaces
 * and methods keyed by name and JNI signature. A virtual call looks the method up from the object's
 * class upward, a non-virtual one from the given class upward. A managed type that is not bound gets
 * a Java class made for it, as the Android build makes a callable wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime {
	internal class JavaObject {
		readonly Dictionary<string, object> fields = new ();

		public JavaObject (JavaClass javaClass) { Class = javaClass; }

		public JavaClass Class { get; }

		public object this [string field] {
			get => fields.TryGetValue (field, out var value) ? value : null;
			set => fields [field] = value;
		}

		public object Invoke (JavaClass from, string key, params object[] args)
		{
			for (var c = from ?? Class; c != null; c = c.Super)
				if (c.Methods.TryGetValue (key, out var method))
					return method (this, args);
			throw new MissingMethodException (Class.Name, key);
		}

		public object Call (string key, params object[] args) => Invoke (null, key, args);
	}

	internal class JavaClass : JavaObject {
		const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<string, JavaClass> classes = new ();

		static JavaClass () { JavaClasses.Define (); }

		public JavaClass (string name, JavaClass super, params JavaClass[] interfaces) : base (null)
		{
			Name = name;
			Super = super;
			Interfaces = interfaces;
			classes [name] = this;
		}

		public string Name { get; }
		public JavaClass Super { get; }
		public JavaClass[] Interfaces { get; }
		public Dictionary<string, Func<JavaObject, object[], object>> Methods { get; } = new ();

		public bool Is (JavaClass other) => this == other || (Super?.Is (other) ?? false) || Interfaces.Any (i => i.Is (other));

		public static JavaClass ForName (string name) => classes [name];

		public JavaObject New (string signature, params object[] args)
		{
			var value = new JavaObject (this);
			value.Invoke (this, "<init>" + signature, args);
			return value;
		}

		/// <summary>
		/// The Java class of a bound type is the one its Register names. Any other type gets one that
		/// extends its nearest bound base's, implements its bound interfaces, and has a method for each
		/// Register'd member that it implements or overrides, calling that member's native callback.
		/// </summary>
		public static JavaClass ForType (Type type)
		{
			var name = "managed/" + type.FullName;
			if (classes.TryGetValue (name, out var made))
				return made;
			var bound = type;
			while (!bound.IsDefined (typeof (RegisterAttribute), false))
				bound = bound.BaseType;
			if (bound == type)
				return ForName (type.GetCustomAttribute<RegisterAttribute> (false).Name);
			var interfaces = type.GetInterfaces ().Where (i => i.IsDefined (typeof (RegisterAttribute), false)).ToArray ();
			made = new JavaClass (name, ForName (bound.GetCustomAttribute<RegisterAttribute> (false).Name),
					interfaces.Select (i => ForName (i.GetCustomAttribute<RegisterAttribute> ().Name)).ToArray ());
			foreach (var i in interfaces)
				foreach (var method in i.GetMethods ())
					made.Bind (method, i);
			for (var t = type; t != bound; t = t.BaseType)
				foreach (var method in t.GetMethods (Declared))
					for (var b = t.BaseType; b != null; b = b.BaseType) {
						var overridden = b.GetMethod (method.Name, Declared, method.GetParameters ().Select (p => p.ParameterType).ToArray ());
						if (overridden != null && overridden.GetBaseDefinition () == method.GetBaseDefinition () && made.Bind (overridden, b))
							break;
					}
			return made;
		}

		/// <summary>
		/// The connector is "GetXHandler:Type, Assembly" ('/' in a nested name meaning '+'), or only the
		/// handler's name on the declaring bound type.
		/// </summary>
		bool Bind (MethodInfo member, Type declaring)
		{
			var register = member.GetCustomAttribute<RegisterAttribute> (false);
			if (register == null)
				return false;
			var connector = register.Connector.Split (':');
			var handlerType = connector.Length > 1 ? Type.GetType (connector [1].Replace ('/', '+'), true) : declaring;
			var handler = (Delegate) handlerType.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
			Methods [register.Name + register.Signature] = (self, args) => CallNative (handler, self, args);
			return true;
		}

		/// <summary>Passes the JNI environment, local references to this and the object arguments, and the values.</summary>
		static object CallNative (Delegate handler, JavaObject self, object[] args)
		{
			var locals = new List<IntPtr> { JNIEnv.NewRef (self) };
			var parms = new List<object> { IntPtr.Zero, locals [0] };
			foreach (var arg in args) {
				if (arg == null || arg is JavaObject)
					locals.Add (JNIEnv.NewRef ((JavaObject) arg));
				parms.Add (arg == null || arg is JavaObject ? locals [^1] : arg);
			}
			try {
				var result = handler.DynamicInvoke (parms.ToArray ());
				if (result is not IntPtr local)
					return result;
				locals.Add (local);
				return JNIEnv.Get (local);
			} finally {
				locals.ForEach (JNIEnv.DeleteLocalRef);
			}
		}
	}
}
