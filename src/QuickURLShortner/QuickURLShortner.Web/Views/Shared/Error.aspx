<%@ Page Title="Error" %>
<html>
<body>
    <p>Error: this short URL was not found.</p>
</body>
</html>
