// The predicate type of the Parser's criteria fields: a check that tells whether a screen's control is available.
namespace Tasks
{
    public delegate bool AvailableCriteria();
}
