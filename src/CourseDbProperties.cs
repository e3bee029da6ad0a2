/*
 * Settings for the course tables: name prefix, schema, and connection string name.
 */
namespace QuaviNia.XTime.Course;

public static class CourseDbProperties
{
    public static string DbTablePrefix { get; set; } = "Course";

    public static string DbSchema { get; set; } = null;

    public const string ConnectionStringName = "Course";
}
