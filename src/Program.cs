/*
 * Entry point: runs on a single-threaded apartment thread and hands startup to AppLauncher.Start.
 */
using System;

    static class Program {
    [STAThread]
    static void Main() {
      AppLauncher.Start();
    }
    }
