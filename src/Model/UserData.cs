/*
 * Keeps one UI name in a static field; the tests reset it to null before each test.
 */
namespace Model
{
    public static class UserData
    {
        public static string lastUI;

        public static void setLastUI(string ui)
        {
            lastUI = ui;
        }
    }
}
