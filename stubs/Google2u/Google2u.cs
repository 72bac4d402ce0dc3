// Stand-in for Google2u's runtime interfaces, which the generated spreadsheet tables implement.
namespace Google2u
{
    public interface IGoogle2uRow { }

    public interface IGoogle2uDB { }
}
