// Stand-in for UnityEngine's Color, Mathf, Time, Random, Debug, Application and the script
// attributes (Unity can't be had here).
using System;

namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1.0f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1, 1, 1); }
		}

		public static Color red
		{
			get { return new Color(1, 0, 0); }
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180.0);

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}

		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public static class Time
	{
		/// <summary>Seconds of the frame being run; the Engine stand-in sets it.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		private static readonly System.Random sRandom = new System.Random();

		/// <summary>A float in [min, max].</summary>
		public static float Range(float min, float max)
		{
			return min + (float)sRandom.NextDouble() * (max - min);
		}

		/// <summary>An int in [min, max); min when the range is empty.</summary>
		public static int Range(int min, int max)
		{
			return max > min ? sRandom.Next(min, max) : min;
		}
	}

	public enum LogType
	{
		Log,
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		internal static void Log(string message)
		{
			if (logMessageReceived != null)
			{
				logMessageReceived(message, string.Empty, LogType.Log);
			}
		}
	}

	public static class Debug
	{
		/// <summary>Writes the message to the console and hands it to Application.logMessageReceived.</summary>
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Application.Log(message.ToString());
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}
}
