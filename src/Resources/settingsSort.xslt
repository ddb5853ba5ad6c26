<?xml version="1.0" encoding="us-ascii"?>
<!-- The configurations of /libraryContent/configurations sorted by @sortId (type:name of their target) then @name;
     the output root's content replaces the configurations node's content. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <configurations>
      <xsl:for-each select="/libraryContent/configurations/configuration">
        <xsl:sort select="@sortId"/>
        <xsl:sort select="@name"/>
        <xsl:copy-of select="."/>
      </xsl:for-each>
    </configurations>
  </xsl:template>
</xsl:stylesheet>
