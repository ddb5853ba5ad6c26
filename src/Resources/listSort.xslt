<?xml version="1.0" encoding="us-ascii"?>
<!-- The entries of /libraryContent/lists sorted by list/@sortId (the type's name) then list/@name;
     the output root's content replaces the lists node's content. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <lists>
      <xsl:for-each select="/libraryContent/lists/entry">
        <xsl:sort select="list/@sortId"/>
        <xsl:sort select="list/@name"/>
        <xsl:copy-of select="."/>
      </xsl:for-each>
    </lists>
  </xsl:template>
</xsl:stylesheet>
