using Xunit;

namespace RegistModel.Tests
{
    /// <summary>
    /// Checks ValidateName on remote, repeater and group items, which returns null for an
    /// acceptable name and an error message otherwise, along with IsValid and ToString.
    /// </summary>
    public class NameValidationTests
    {
        [Fact]
        public void RemoteAndGroupNamesAreChecked()
        {
            Assert.Null(new RemoteData { Name = "Room 1" }.ValidateName());
            Assert.Equal("Enter a name.", new RemoteData { Name = "" }.ValidateName());
            Assert.StartsWith("A name cannot contain", new RepeaterData { Name = "Hall/2" }.ValidateName());
            Assert.Equal("The name is too long.", new RemoteData { Name = new string('x', 260) }.ValidateName());
            // "Parent" is the name the base unit's entry carries, so no remote may use it.
            Assert.Equal("This name is reserved for the base unit.", new RemoteData { Name = "Parent" }.ValidateName());
            // bad characters are reported before the length
            Assert.StartsWith("A name cannot contain", new GroupData { GroupName = new string('?', 260) }.ValidateName());
            // IsValid applies the same check, so an empty group name fails it.
            Assert.False(new GroupData { GroupName = "" }.IsValid);
            Assert.True(new GroupData { GroupName = "Group1" }.IsValid);
            // an item shows as its name, and as nothing before it has one
            Assert.Equal("Room 1", new RemoteData { Name = "Room 1" }.ToString());
            // An item with no name gives an empty string from ToString, not null.
            Assert.Equal("", new RemoteData().ToString());
            Assert.Equal("", new GroupData().ToString());
        }
    }
}
