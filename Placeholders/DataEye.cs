// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class DCAccount { public static void logout() {} public static void setLevel(int l) {} }
public static class DCAgent { public static void onKillProcessOrExit() {} }
public static class DCCoin { public static void setCoinNum(long n, string t) {} }
public static class DCItem { public static void buy(string a, string b, int c, int d, string e, string f) {} public static void consume(string a, string b, int c, string d) {} }
public static class DCTask { public static void begin(string a, DCTaskType t) {} public static void complete(string a) {} }
public static class DCLevels { public static void begin(string a) {} }
