// Stand-in for the DragonBones runtime for Unity, not the runtime itself: only the members that
// ResetAnimation and the example call. It keeps each armature's name and its animations' names and prints
// what plays; it has no art and draws nothing.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public class UnityDragonBonesData
    {
        public string dataName;
        /// <summary>
        /// Each armature's name with the names of its animations.
        /// </summary>
        public Dictionary<string, string[]> armatures = new();
    }

    public class Armature
    {
        public string name;
        public string[] animaciones;
    }

    public class Animation
    {
        internal Armature armature;
        public string lastAnimationName;

        public void Play(string animationName)
        {
            if (Array.IndexOf(armature.animaciones, animationName) < 0)
            {
                Console.WriteLine(armature.name + " no tiene la animación " + animationName);
                return;
            }
            lastAnimationName = animationName;
            Console.WriteLine(armature.name + " plays " + animationName);
        }
    }

    public class UnityArmatureComponent : MonoBehaviour
    {
        public Armature armature;
        public Animation animation = new();
    }

    public class UnityFactory
    {
        public static readonly UnityFactory factory = new();
        public bool autoSearch;
        readonly Dictionary<string, UnityDragonBonesData> datos = new();

        public void LoadData(UnityDragonBonesData data) => datos[data.dataName] = data;

        /// <summary>
        /// Builds the armature named armatureName from the data named dragonBonesName, or from any loaded
        /// data with autoSearch; null where none has it.
        /// </summary>
        public UnityArmatureComponent BuildArmatureComponent(string armatureName, string dragonBonesName, string skinName, string textureAtlasName, GameObject gameObject)
        {
            foreach (var data in datos.Values)
            {
                if ((autoSearch || data.dataName == dragonBonesName) && data.armatures.TryGetValue(armatureName, out var animaciones))
                {
                    var componente = gameObject.AddComponent<UnityArmatureComponent>();
                    componente.armature = new Armature { name = armatureName, animaciones = animaciones };
                    componente.animation.armature = componente.armature;
                    return componente;
                }
            }
            return null;
        }
    }
}
