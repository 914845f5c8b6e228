// Stand-in for the Android share plug-in: prints what would be shared.
public static class AndroidSocialGate {
  public static void StartShareIntent(string caption, string message, string subject) => Console.WriteLine(caption + ": " + message + subject);
}
