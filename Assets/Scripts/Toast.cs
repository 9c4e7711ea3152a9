/*
 * Hands a message and a duration flag (0 short, 1 long) to a new Java object of class admob.admob.
 */
using UnityEngine;

public class Toast {
    public static int LENGTH_LONG = 1;

    public static int LENGTH_SHORT = 0;

    public static void showText(string message, int duration) {

		new AndroidJavaObject("admob.admob",
			message, duration);
	}

	
}
