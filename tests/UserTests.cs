/*
 * xUnit tests check the User entity: the factory's scalar values, the order of change
 * notifications, rejection of null strings, the UserType link and how two serializers handle that
 * link.
 */
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using QuaroZa.Web.ServerComponents.Authentication.DAL;
using Xunit;

public class UserTests {
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test starts from user 1, "ann",
    /// "pw" with no type set.
    /// </summary>
    User user = User.CreateUser(1, "ann", "pw");

    [Fact]
    public void CreateSetsScalarsOnly() {
        Assert.Equal("1 ann pw", user.UserID + " " + user.UserName + " " + user.Password);
        Assert.Null(user.UserType);
    }

    [Fact]
    public void SettersReportChangingBeforeAndChangedAfter() {
        string log = "";
        // The handlers read the current value through reflection, so the changing event logs the
        // old value and the changed event logs the new one, giving "1>2 " for UserID.
        user.PropertyChanging += (s, e) => log += typeof(User).GetProperty(e.PropertyName).GetValue(user) + ">";
        user.PropertyChanged += (s, e) => log += typeof(User).GetProperty(e.PropertyName).GetValue(user) + " ";
        user.UserID = 2;
        user.UserName = "bob";
        user.Password = "new";
        Assert.Equal("1>2 ann>bob pw>new ", log);
    }

    [Fact]
    public void NullNameOrPasswordThrowsAndKeepsOldValue() {
        // The rejection happens before the stored field changes, so the old values stay in place.
        Assert.Throws<ConstraintException>(() => user.UserName = null);
        Assert.Throws<ConstraintException>(() => user.Password = null);
        Assert.Equal("ann pw", user.UserName + " " + user.Password);
    }

    [Fact]
    public void LinkTypeAndIgnoreNullReference() {
        UserType type = new UserType { UserTypeID = 7 };
        user.UserType = type;
        Assert.Same(type, user.UserTypeReference.Value);
        // Setting the reference itself to null leaves the existing link in place.
        user.UserTypeReference = null;
        Assert.Same(type, user.UserType);
    }

    [Fact]
    public void SerializeKeepsLinkOnlyInDataContract() {
        user.UserType = new UserType { UserTypeID = 7 };
        DataContractSerializer serializer = new DataContractSerializer(typeof(User));
        MemoryStream stream = new MemoryStream();
        serializer.WriteObject(stream, user);
        // The stream is rewound to the start so that ReadObject reads what was just written.
        stream.Position = 0;
        User copy = (User)serializer.ReadObject(stream);
        Assert.Equal("1 ann pw 7", copy.UserID + " " + copy.UserName + " " + copy.Password + " " + copy.UserType.UserTypeID);
        StringWriter xml = new StringWriter();
        new XmlSerializer(typeof(User)).Serialize(xml, user);
        Assert.Contains("<UserName>ann</UserName>", xml.ToString());
        // The XML output must hold the scalar values but no UserType element, unlike the
        // data-contract round trip.
        Assert.DoesNotContain("<UserType>", xml.ToString());
    }
}
