// Stand-in for the Unity player: as a player loading the first scene, runs the program's
// [RuntimeInitializeOnLoadMethod] methods before and after it creates one GameObject with the program's start
// component, then runs frames until Application.Quit or the frame count given as the first argument (none:
// until quit); lines typed on standard input are the mouse and keyboard (TypedInput.cs).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        // The program's start component, looked up by name so the player builds whatever is in the program.
        private const string StartComponentName = "FirstScene";

        public static int Main(string[] args)
        {
            int maxFrames = -1;
            if (args.Length > 0)
            {
                if (!int.TryParse(args[0], out maxFrames) || maxFrames < 0)
                {
                    Console.Error.WriteLine("usage: Player [frame count]");
                    return 2;
                }
            }

            Assembly program = LoadProgramAssembly();
            Type start = program.GetType(StartComponentName, false);
            if (start == null || !typeof(MonoBehaviour).IsAssignableFrom(start))
            {
                Console.Error.WriteLine("Player: the start component '" + StartComponentName + "' is not in " + program.GetName().Name + "; nothing to run.");
                return 1;
            }

            RunInitializers(program, RuntimeInitializeLoadType.BeforeSceneLoad);
            PlayerLoopStandIn.LoadFirstScene(start);
            RunInitializers(program, RuntimeInitializeLoadType.AfterSceneLoad);
            TypedInput.Start();

            int frameMs = Application.targetFrameRate > 0 ? 1000 / Application.targetFrameRate : 16;
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            int frames = 0;
            while (!PlayerLoopStandIn.QuitRequested && (maxFrames < 0 || frames < maxFrames))
            {
                long frameStart = clock.ElapsedMilliseconds;
                PlayerLoopStandIn.RunFrame();
                frames++;
                TypedInput.FrameDone();
                if (PlayerLoopStandIn.FixedFrameTime <= 0f)
                {
                    int wait = (int)(frameMs - (clock.ElapsedMilliseconds - frameStart));
                    if (wait > 0)
                        Thread.Sleep(wait);
                }
            }
            Console.WriteLine("Player: stopped after " + frames + " frames" + (PlayerLoopStandIn.QuitRequested ? " (Application.Quit)." : "."));
            return 0;
        }

        private static Assembly LoadProgramAssembly()
        {
            return Assembly.Load("Assembly-CSharp");
        }

        // Calls the static [RuntimeInitializeOnLoadMethod] methods of the program that have the given load type
        // once, as a player does before or after loading the first scene (before the first frame).
        private static void RunInitializers(Assembly program, RuntimeInitializeLoadType loadType)
        {
            List<MethodInfo> methods = new List<MethodInfo>();
            Type[] types;
            try
            {
                types = program.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = Array.FindAll(e.Types, t => t != null);
            }
            foreach (Type t in types)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    RuntimeInitializeOnLoadMethodAttribute attr = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                    if (attr != null && attr.loadType == loadType && m.GetParameters().Length == 0 && !m.ContainsGenericParameters)
                        methods.Add(m);
                }
            }
            foreach (MethodInfo m in methods)
            {
                try
                {
                    m.Invoke(null, null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException ?? e);
                }
            }
        }
    }
}
