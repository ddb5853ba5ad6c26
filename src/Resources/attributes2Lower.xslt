<?xml version="1.0" encoding="us-ascii"?>
<!-- A copy of the library whose type-id attribute values (type, listType, valueTypeId) are lower-cased,
     so that @type='com.scur.type.inlinelist' finds com.scur.type.inlineList; all else stays as it is. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes"/>
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()"/>
    </xsl:copy>
  </xsl:template>
  <xsl:template match="@type|@listType|@valueTypeId">
    <xsl:attribute name="{name()}">
      <xsl:value-of select="translate(., 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')"/>
    </xsl:attribute>
  </xsl:template>
</xsl:stylesheet>
